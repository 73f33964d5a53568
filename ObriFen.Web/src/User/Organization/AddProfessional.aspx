<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.AddProfessional" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>添加专业</title></head><body><form id="Form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="Left1" runat="server" />
<p><%= CurrentName %> 添加专业</p>
<p>专业名称：<asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="dd" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写专业名称" /></p>
<p>课程设置：<asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="TextBox2" ErrorMessage="请填写课程设置" /></p>
<asp:Button ID="UpdatePwd" runat="server" Text="添加" OnClick="UpdatePwd_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
