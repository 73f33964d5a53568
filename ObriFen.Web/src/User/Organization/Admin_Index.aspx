<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.Admin_Index" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<html><head><title>机构管理中心</title></head><body><form id="form1" runat="server">
<uc:left ID="left1" runat="server" />
<p>欢迎您，<asp:Label ID="userName" runat="server" /></p>
<p>职位数：<asp:Label ID="zwNum" runat="server" /> 人才简历数：<asp:Label ID="qzNum" runat="server" /> 新闻数：<asp:Label ID="newsNum" runat="server" /></p>
<h3>最新职位</h3>
<asp:Repeater ID="zwList" runat="server"><ItemTemplate><div><%# Eval("YX_JobName") %> <%# Eval("YX_AddTime", "{0:yyyy-MM-dd}") %></div></ItemTemplate></asp:Repeater>
<h3>最新人才简历</h3>
<asp:Repeater ID="renc" runat="server"><ItemTemplate><div><a href="ModifyResume.aspx?YX_ID=<%# Eval("YX_ID") %>"><%# Eval("YX_Name") %></a> <%# Eval("YX_MingCheng") %></div></ItemTemplate></asp:Repeater>
</form></body></html>
