<%@ Page Language="C#" AutoEventWireup="true" Inherits="ValroRex.Web.admin.Templates.Mo_TemplateContent_Manage" %>
<html>
<head runat="server"><title>模板内容管理</title></head>
<body>
<form id="form1" runat="server">
<a href="../../../../admin/Templates/Mo_Manage.aspx">模板方案管理</a> |
<a href="Mo_TemplateContent_Manage.aspx?TP_ID=<%= Request["TP_ID"] %>">全部</a> |
<a href="Mo_TemplateContent_Manage.aspx?TP_ID=<%= Request["TP_ID"] %>&IsDefault=1">使用中</a>
<table>
<tr><th>编号</th><th>名称</th><th>频道</th><th>类型</th><th>使用</th><th>操作</th></tr>
<asp:Repeater ID="Templates_List" runat="server"><ItemTemplate>
<tr><td><%# Eval("Mo_ID") %></td><td><%# Eval("Mo_Name") %></td>
<td><a href="Mo_TemplateContent_Manage.aspx?TP_ID=<%# Eval("Mo_Tp") %>&Channel_ID=<%# Eval("Mo_Channel") %>"><%# Eval("Mo_Channel") %></a></td>
<td><a href="Mo_TemplateContent_Manage.aspx?TP_ID=<%# Eval("Mo_Tp") %>&Channel_ID=<%# Eval("Mo_Channel") %>&Type_ID=<%# Eval("Mo_Type") %>"><%# Eval("Mo_Type") %></a></td>
<td><%# Eval("Mo_IsDefault").ToString() == "1" ? "是" : "否" %></td>
<td><a href="Mo_TemplateContent_Modi.aspx?Mo_ID=<%# Eval("Mo_ID") %>">修改</a>
<asp:LinkButton ID="copyBTN" runat="server" CommandArgument='<%# Eval("Mo_ID") %>' OnClick="copyBTN_OnClick">复制</asp:LinkButton>
<asp:LinkButton ID="delBtn" runat="server" CommandArgument='<%# Eval("Mo_ID") %>' OnClick="delBtn_OnClick" OnClientClick="return confirm('确定删除吗？')">删除</asp:LinkButton></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
</form>
</body>
</html>
