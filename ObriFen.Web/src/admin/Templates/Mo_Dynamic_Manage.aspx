<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Templates.Mo_Dynamic_Manage" %>
<html>
<head runat="server"><title>动态页面管理</title></head>
<body>
<form id="form1" runat="server">
<a href="Mo_Manage.aspx">模板方案管理</a> | <a href="Mo_Dynamic.aspx">添加动态页面</a>
<table>
<tr><th>编号</th><th>页面名称</th><th>简介</th><th>日期</th><th>操作</th></tr>
<asp:Repeater ID="DynamicPage_List" runat="server"><ItemTemplate>
<tr><td><%# Eval("DynamicPage_ID") %></td><td><%# Eval("DynamicPage_Name") %></td><td><%# Eval("DynamicPage_Text") %></td><td><%# Eval("DynamicPage_Date") %></td>
<td><a href="Mo_Dynamic_Modi.aspx?dyID=<%# Eval("DynamicPage_ID") %>">修改</a>
<a href="Mo_Dynamic_Manage.aspx?dyID=<%# Eval("DynamicPage_ID") %>&delaction=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
</form>
</body>
</html>
