<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.FindNo" %>
<html><head><title>找回密码</title></head><body>
<form id="form1" runat="server">
<p>会员类型：<asp:DropDownList ID="ddltype" runat="server"><asp:ListItem Value="1">个人会员</asp:ListItem><asp:ListItem Value="2">企业会员</asp:ListItem><asp:ListItem Value="3">机构会员</asp:ListItem></asp:DropDownList></p>
<p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
<p>电子邮箱：<asp:TextBox ID="txtEmail" runat="server" /></p>
<asp:Button ID="btnSubmit" runat="server" Text="找回密码" OnClick="btnSubmit_Click" />
</form>
</body></html>
