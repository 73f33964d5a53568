<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.Err" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head id="Head1" runat="server"><title>帐号未开通</title></head><body><form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<p>您的帐号尚未通过审核或已被关闭，请与网站管理员联系。</p>
<asp:LinkButton ID="exitBtn" runat="server" OnClick="exitBtn_Click">退出</asp:LinkButton>
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
