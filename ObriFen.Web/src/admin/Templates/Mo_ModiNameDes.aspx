<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Templates.Mo_ModiNameDes" %>
<html>
<head runat="server"><title>修改模板方案</title></head>
<body>
<form id="form1" runat="server">
<a href="Mo_Manage.aspx">模板方案管理</a><br />
<asp:Label ID="msg" runat="server" /><br />
方案名称：<asp:TextBox ID="ProgrammeName" runat="server" /><br />
方案说明：<asp:TextBox ID="ProgrammeDes" runat="server" /><br />
<asp:Button ID="ModiBtn" runat="server" Text="修改" OnClick="ModiBtn_Click" />
</form>
</body>
</html>
