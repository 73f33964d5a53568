<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.adminChangePwd" %>
<html>
<head runat="server"><title>修改密码</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lblError" runat="server" /><br />
原密码：<asp:TextBox ID="OldPwd" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="OldPwd" ErrorMessage="请输入原密码" /><br />
新密码：<asp:TextBox ID="NewPwd" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="NewPwd" ErrorMessage="请输入新密码" /><br />
确认新密码：<asp:TextBox ID="NewPwdValidate" runat="server" TextMode="Password" /><asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="NewPwdValidate" ControlToCompare="NewPwd" ErrorMessage="两次输入的密码不一致" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="NewPwdValidate" ErrorMessage="请再次输入新密码" /><br />
<asp:Button ID="submit" runat="server" Text="修改" OnClick="submit_Click" />
</form>
</body>
</html>
