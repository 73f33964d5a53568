<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.WebFormEditUserPd" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>修改机构密码</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
用户名：<asp:TextBox ID="txtusername" runat="server" ReadOnly="true" /><asp:RequiredFieldValidator ID="dd" runat="server" ControlToValidate="txtusername" ErrorMessage="用户名不能为空" Display="Dynamic" /><br />
新密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtPwd" ErrorMessage="请填写新密码" Display="Dynamic" /><br />
<asp:Button ID="UpdatePwd" runat="server" Text="修改" OnClick="UpdatePwd_Click" />
</form>
</body>
</html>
