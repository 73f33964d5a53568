<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.InvitationInterview" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>面试邀请管理</title>
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('valuelist').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<table>
<tr><th></th><th>个人编号</th><th>企业编号</th><th>标题</th><th>内容</th><th>日期</th></tr>
<asp:Repeater ID="rptII" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="chk" value="<%# Eval("YX_II_ID") %>" /></td><td><%# Eval("YX_II_UserID") %></td><td><%# Eval("YX_II_ComID") %></td><td><%# Eval("YX_II_Title") %></td><td><%# substring(Eval("YX_II_Content").ToString(), 30) %></td><td><%# Eval("YX_II_Date") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</form>
</body>
</html>
