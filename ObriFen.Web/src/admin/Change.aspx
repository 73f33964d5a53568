<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ChangePwd" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>修改个人会员密码</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
新密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtPwd" ErrorMessage="请填写新密码" Display="Dynamic" />（6-20位字母、数字或下划线）<br />
确认密码：<asp:TextBox ID="txtPwd2" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPwd2" ErrorMessage="请再次填写新密码" Display="Dynamic" /><asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtPwd2" ControlToCompare="txtPwd" ErrorMessage="两次输入的密码不一致" Display="Dynamic" /><br />
<asp:Button ID="btnSubmit" runat="server" Text="修改" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
