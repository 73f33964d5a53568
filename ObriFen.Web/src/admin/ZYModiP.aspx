<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ZYModiP" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head id="Head1" runat="server"><title>修改专业</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
专业名称：<asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="dd" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写专业名称" Display="Dynamic" /><br />
课程设置：<asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="TextBox2" ErrorMessage="请填写课程设置" Display="Dynamic" /><br />
<asp:Button ID="UpdatePwd" runat="server" Text="修改" OnClick="UpdatePwd_Click" />
</form>
</body>
</html>
