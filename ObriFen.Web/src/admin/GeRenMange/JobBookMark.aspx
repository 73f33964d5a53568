<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.GeRenMange.JobBookMark" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>职位收藏管理</title>
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('valuelist').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<table>
<tr><th></th><th>会员编号</th><th>职位</th><th>收藏时间</th><th>操作</th></tr>
<asp:Repeater ID="rptJobBookmark" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></td><td><%# Eval("userID") %></td><td><a href="../JobView.aspx?jobID=<%# Eval("WorkID") %>"><%# Eval("WorkID") %></a></td><td><%# Eval("AddDate") %></td>
<td><asp:LinkButton ID="lbDel" runat="server" CommandName="del" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operation_OnClick" OnClientClick="return confirm('确定删除吗？')">删除</asp:LinkButton></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</form>
</body>
</html>
