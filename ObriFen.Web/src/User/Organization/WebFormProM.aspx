<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.WebFormProM" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="PfofessionalManage" Src="~/controls/PfofessionalManage.ascx" %>
<html><head><title>专业管理</title></head><body><form id="Form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="Left1" runat="server" />
<p><%= CurrentName %> 专业管理</p>
<uc:PfofessionalManage ID="PfofessionalManage1" runat="server" />
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
