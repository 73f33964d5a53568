<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.roleList" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>设置权限</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
管理员：<asp:Label ID="uname" runat="server" /><br />
<asp:CheckBoxList ID="roles" runat="server" RepeatColumns="4" /><br />
<asp:Button ID="modiBtn" runat="server" Text="修改权限" OnClick="modiBtn_Click" />
</form>
</body>
</html>
