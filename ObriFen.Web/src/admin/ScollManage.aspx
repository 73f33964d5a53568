<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ScollManage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>滚动图片新闻管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="ScollAdd.aspx">添加图片新闻</a>
<table>
<tr><th>标题</th><th>图片</th><th>日期</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><%# Eval("YX_Title") %></td><td><%# Eval("YX_KeyWord") %></td><td><%# Eval("YX_AddNewTime", "{0:yyyy-MM-dd}") %></td><td><a href="ScollModi.aspx?id=<%# Eval("YX_ID") %>">修改</a> <a href="ScollManage.aspx?id=<%# Eval("YX_ID") %>&amp;action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
