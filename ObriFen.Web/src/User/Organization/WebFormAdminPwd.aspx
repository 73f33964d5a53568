<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.EditorPwd" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>修改密码</title></head><body><form id="Form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="left1" runat="server" />
<p>用户名：<asp:TextBox ID="txtusername" runat="server" ReadOnly="true" /></p>
<p>原密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtPwd" ErrorMessage="请输入原密码" /></p>
<p>新密码：<asp:TextBox ID="txtNewPwd" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtNewPwd" ErrorMessage="请输入新密码" /></p>
<p>确认新密码：<asp:TextBox ID="txtNewPwd2" runat="server" TextMode="Password" /><asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtNewPwd2" ControlToCompare="txtNewPwd" ErrorMessage="两次输入的密码不一致" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtNewPwd2" ErrorMessage="请再次输入新密码" /></p>
<asp:Button ID="UpdatePwd" runat="server" Text="修改" OnClick="UpdatePwd_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
