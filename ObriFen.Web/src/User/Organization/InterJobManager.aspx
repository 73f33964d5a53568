<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.JobManager" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="InterJobManager" Src="~/controls/WebFormWorkManager1.ascx" %>
<html><head><title>职位管理</title></head><body><form id="Form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="left1" runat="server" />
<p><%= CurrentName %> 职位管理</p>
<uc:InterJobManager ID="InterJobsManager1" runat="server" />
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
