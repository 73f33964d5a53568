<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Templates.Mo_CusLabelManage" %>
<html>
<head runat="server"><title>自定义标签管理</title></head>
<body>
<form id="form1" runat="server">
<a href="Mo_Manage.aspx">模板方案管理</a> | <a href="Mo_CustomLabel_Add.aspx">添加自定义标签</a> | <a href="CusLabelKind_Add.aspx">标签类别</a> | <a href="Mo_CusLabelManage.aspx">全部标签</a>
<table>
<tr><th>标签名称</th><th>类别</th><th>说明</th><th>内容</th><th>日期</th><th>操作</th></tr>
<asp:Repeater ID="CusLabel_List" runat="server"><ItemTemplate>
<tr><td><%# Eval("CusLabel_Name") %></td><td><a href="Mo_CusLabelManage.aspx?LabelKindID=<%# Eval("CusLabel_Kind") %>"><%# GetKindName(Eval("CusLabel_Kind").ToString()) %></a></td>
<td><%# Eval("CusLabel_Des") %></td><td><%# Server.HtmlEncode(CutString(Eval("CusLabel_Content").ToString())) %></td><td><%# Eval("CusLabel_Date") %></td>
<td><a href="Mo_ViewCusLabel.aspx?LabelID=<%# Eval("CusLabel_ID") %>&LabelName=<%# Server.UrlEncode(Eval("CusLabel_Name").ToString()) %>" target="_blank">预览</a>
<a href="Mo_ModiCusLabel.aspx?LabelID=<%# Eval("CusLabel_ID") %>">修改</a>
<a href="Mo_CusLabelManage.aspx?LabelID=<%# Eval("CusLabel_ID") %>&action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
</form>
</body>
</html>
