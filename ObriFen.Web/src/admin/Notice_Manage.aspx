<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Notice_Manage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head id="Head1" runat="server"><title>公告管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="Notice_Add.aspx">添加公告</a>
<table>
<tr><th>标题</th><th>内容</th><th>日期</th><th>操作</th></tr>
<asp:Repeater ID="notice" runat="server"><ItemTemplate>
<tr><td><%# Eval("YX_Title") %></td><td><%# CutString(Eval("YX_Content").ToString()) %></td><td><%# Eval("YX_Date", "{0:yyyy-MM-dd}") %></td><td><a href="Notice_Modi.aspx?noticId=<%# Eval("YX_ID") %>">修改</a> <a href="Notice_Manage.aspx?noticeId=<%# Eval("YX_ID") %>&amp;action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
</form>
</body>
</html>
