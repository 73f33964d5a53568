<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Reg_OK" %>
<html><head><title>帐号激活</title></head><body>
<form id="form1" runat="server">
<asp:Panel ID="OK" runat="server" Visible="false">恭喜你，帐号已激活！<span id="time_href">5</span> 秒后进入会员中心，或 <a href="<%= url %>">点击这里</a>。</asp:Panel>
<asp:Panel ID="Error" runat="server" Visible="false">激活失败：链接无效或帐号已激活。</asp:Panel>
</form>
</body></html>
