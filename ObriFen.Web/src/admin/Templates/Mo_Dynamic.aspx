<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Templates.Mo_Dynamic" %>
<html>
<head runat="server"><title>添加动态页面</title></head>
<body>
<form id="form1" runat="server">
<a href="Mo_Dynamic_Manage.aspx">动态页面管理</a><br />
页面名称：<asp:TextBox ID="DynamicPageName" runat="server" /><br />
页面简介：<asp:TextBox ID="DynamicPageText" runat="server" TextMode="MultiLine" /><br />
模板内容：<br /><asp:TextBox ID="TemplateContent" runat="server" TextMode="MultiLine" Rows="15" Columns="80" /><br />
<asp:Button ID="addBtn" runat="server" Text="添加" OnClick="addBtn_Click" />
</form>
</body>
</html>
