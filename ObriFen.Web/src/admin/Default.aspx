<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Default" %>
<html>
<head><title>后台管理登录</title></head>
<body>
<form id="form1" runat="server">
用户名：<asp:TextBox ID="userloginname" runat="server" /><br />
密码：<asp:TextBox ID="userloginpwd" runat="server" TextMode="Password" /><br />
验证码：<asp:TextBox ID="txtCheckCode" runat="server" /> <img src="tools/checkcode.aspx" alt="验证码" /><br />
<asp:ImageButton ID="login" runat="server" AlternateText="登录" OnClick="login_Click" /><br />
<asp:Label ID="msg" runat="server" Visible="false" />
</form>
</body>
</html>
