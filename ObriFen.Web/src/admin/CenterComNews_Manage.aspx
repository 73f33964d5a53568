<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.CenterComNews_Manage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>中心新闻管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<table>
<tr><th></th><th>标题</th><th>类型</th><th>审核</th><th>推荐</th><th>置顶</th><th>发布时间</th><th>操作</th></tr>
<asp:Repeater ID="NewsList" runat="server"><ItemTemplate>
<tr><td></td><td><%# ShowTitle(Eval("YX_Title").ToString()) %></td><td><%# Eval("YX_TypeId") %></td>
<td><%# Status(Eval("YX_CurrentStatus").ToString(), "1") %></td><td><%# Status(Eval("YX_IsCommend").ToString(), "2") %></td><td><%# Status(Eval("YX_OnTop").ToString(), "3") %></td><td><%# Eval("YX_AddNewTime") %></td>
<td><a href="CenterModiNews.aspx?newsId=<%# Eval("YX_ID") %>">修改</a> <a href="CenterComNews_Manage.aspx?newsId=<%# Eval("YX_ID") %>&amp;action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
</form>
</body>
</html>
