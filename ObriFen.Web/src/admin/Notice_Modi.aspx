<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Notice_Modi" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<head id="Head1" runat="server"><title>修改公告</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
标题：<asp:TextBox ID="title" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="title" ErrorMessage="请输入标题" /><br />
内容：<FCK:FCKeditor ID="FCKeditor1" runat="server" /><br />
<asp:Button ID="addBtn" runat="server" Text="修改" OnClick="addBtn_Click" />
<a href="Notice_Manage.aspx">返回</a>
</form>
</body>
</html>
