<%@ Page Language="C#" AutoEventWireup="true" Inherits="ValroRex.Web.admin.Templates.Mo_Style_Manage" %>
<html>
<head runat="server"><title>CSS样式管理</title></head>
<body>
<form id="form1" runat="server">
<a href="../../../../admin/Templates/Mo_Manage.aspx">模板方案管理</a> | <a href="Mo_Style_Add.aspx">添加CSS样式</a>
<table>
<tr><th>样式名称</th><th>文件</th><th>模板方案</th><th>默认</th><th>操作</th></tr>
<asp:Repeater ID="Css_List" runat="server"><ItemTemplate>
<tr><td><%# Eval("Css_Name") %></td><td><a href="../../../../skins/Css/<%# Eval("Css_FileName") %>.css" target="_blank"><%# Eval("Css_FileName") %>.css</a></td><td><%# ShowTP(Eval("Css_TP").ToString()) %></td>
<td><%# Eval("Css_IsDefault").ToString() == "1" ? "是" : "否" %></td>
<td><a href="Mo_Style_Modi.aspx?Css_ID=<%# Eval("Css_ID") %>">修改</a>
<a href="Mo_Style_Manage.aspx?Css_ID=<%# Eval("Css_ID") %>&cssName=Css/<%# Server.UrlEncode(Eval("Css_FileName").ToString()) %>&action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
