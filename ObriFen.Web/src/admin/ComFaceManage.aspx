<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ComFaceManage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>面试通知管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<table>
<tr><th>用户</th><th>姓名</th><th>企业编号</th><th>标题</th><th>发送时间</th><th>操作</th></tr>
<asp:Repeater ID="jobList" runat="server"><ItemTemplate>
<tr><td><%# ShowUser(Eval("YX_UserID").ToString()) %></td><td><%# ShowUserName(Eval("YX_UserID").ToString()) %></td><td><%# Eval("YX_CompanyID") %></td><td><%# ShowStr(Eval("YX_Title").ToString()) %></td><td><%# Eval("YX_AddTime") %></td>
<td><a href="ComFaceManage.aspx?JL_ID=<%# Eval("YX_ID") %>&amp;action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
</form>
</body>
</html>
