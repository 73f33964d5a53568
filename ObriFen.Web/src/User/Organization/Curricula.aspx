<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.Curricula" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>添加课程</title></head><body><form id="Form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="Left1" runat="server" />
<p>所属专业：<asp:DropDownList ID="kckind" runat="server" /></p>
<p>课程名称：<asp:TextBox ID="kcName" runat="server" /><asp:RequiredFieldValidator ID="dd" runat="server" ControlToValidate="kcName" ErrorMessage="请填写课程名称" /></p>
<p>课程价格：<asp:TextBox ID="kcPrice" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="kcPrice" ErrorMessage="请填写课程价格" /></p>
<p>课程介绍：<asp:TextBox ID="kcDes" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="kcDes" ErrorMessage="请填写课程介绍" /></p>
<p>开课日期：<asp:TextBox ID="kcDate" runat="server" /></p>
<p><asp:CheckBox ID="status" runat="server" Text="开课" Checked="true" /></p>
<asp:Button ID="UpdatePwd" runat="server" Text="添加" OnClick="UpdatePwd_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
