<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ComModiPWD" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>修改企业密码</title>
<script type="text/javascript">function checkVal(){var a=document.getElementById('newPwd_text').value,b=document.getElementById('newPwdBak_text').value;if(a==''||a!=b){alert('两次输入的密码不一致');return false;}return true;}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<asp:Label ID="msg" runat="server" /><br />
用户名：<asp:Label ID="userName_text" runat="server" /><br />
新密码：<input type="password" id="newPwd_text" runat="server" /><br />
确认密码：<input type="password" id="newPwdBak_text" runat="server" /><br />
<asp:Button ID="editPwdBtn" runat="server" Text="修改" OnClick="editPwdBtn_Click" />
</form>
</body>
</html>
