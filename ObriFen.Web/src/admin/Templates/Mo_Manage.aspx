<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Templates.Mo_Manage" %>
<html>
<head runat="server"><title>模板方案管理</title></head>
<body>
<form id="form1" runat="server">
<a href="Mo_Add.aspx">添加模板方案</a> | <a href="Mo_CusLabelManage.aspx">自定义标签</a> | <a href="Mo_Dynamic_Manage.aspx">动态页面</a> |
<a href="../../ValroRex/Web/admin/Templates/Mo_Style_Manage.aspx">CSS样式</a> | <a href="usualLabel.aspx">常用标签</a> |
<a href="../Template_Add.aspx">模板文件</a> | <a href="../labelManager.aspx">标签文件</a> | <a href="../Channel_List.aspx">频道管理</a><br />
当前默认方案编号：<%= nowTp %>
<table>
<tr><th>编号</th><th>方案名称</th><th>说明</th><th>默认</th><th>操作</th></tr>
<asp:Repeater ID="Templates_List" runat="server"><ItemTemplate>
<tr><td><%# Eval("TP_ID") %></td><td><%# Eval("TP_Name") %></td><td><%# Eval("TP_Des") %></td>
<td><%# Eval("TP_IsDefault").ToString() == "1" ? "<a href='Mo_Manage.aspx?TPID=" + Eval("TP_ID") + "&action=off'>默认(取消)</a>" : "<a href='Mo_Manage.aspx?TPID=" + Eval("TP_ID") + "&action=on'>设为默认</a>" %></td>
<td><a href="../../ValroRex/Web/admin/Templates/Mo_TemplateContent_Manage.aspx?TP_ID=<%# Eval("TP_ID") %>">模板内容</a>
<a href="Mo_ModiNameDes.aspx?TPID=<%# Eval("TP_ID") %>">修改</a>
<asp:LinkButton ID="copyBTN" runat="server" CommandArgument='<%# Eval("TP_ID") %>' OnClick="copyBTN_OnClick">复制</asp:LinkButton>
<a href="Mo_Manage.aspx?TPID=<%# Eval("TP_ID") %>&delaction=del" onclick="return confirm('确定删除该方案及其模板内容吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
