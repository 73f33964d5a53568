<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.Inte_admin" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>机构管理中心</title></head><body><form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="left1" runat="server" />
<p>欢迎您，<%= CurrentName %>！<a href="Admin_Index.aspx">进入机构首页</a></p>
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
