<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ComJLManage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>应聘简历管理</title>
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('valuelist').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="ComJLManage.aspx">全部</a> | <a href="ComJLManage.aspx?back=0">正常</a> | <a href="ComJLManage.aspx?back=1">回收站</a>
<table>
<tr><th></th><th>简历</th><th>职位编号</th><th>求职信</th><th>筛选</th><th>面试通知</th><th>申请时间</th><th>操作</th></tr>
<asp:Repeater ID="JLList" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></td><td><a href="ComViewJL.aspx?JL_ID=<%# Eval("JL_ID") %>">查看简历</a></td><td><%# Eval("YX_JobID") %></td><td><%# Eval("QiuZhiTitle") %></td>
<td><%# ShowStatus(Eval("YX_Falg").ToString()) %></td><td><%# JLMeetStatus(Eval("YX_ISFace").ToString()) %></td><td><%# Eval("YX_AddTime") %></td>
<td><a href="ComJLManage.aspx?JLID=<%# Eval("YX_ID") %>&amp;action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</form>
</body>
</html>
