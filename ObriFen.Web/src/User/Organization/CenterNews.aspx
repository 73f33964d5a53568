<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.CenterNews" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>新闻管理</title></head><body><form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="left1" runat="server" />
<asp:Repeater ID="NewsList" runat="server"><ItemTemplate><div><%# ShowTitle(Eval("YX_Title") + "") %> <%# Eval("YX_AddNewTime", "{0:yyyy-MM-dd}") %> <%# Status(Eval("YX_CurrentStatus") + "", "1") %> <%# Status(Eval("YX_IsCommend") + "", "2") %> <%# Status(Eval("YX_OnTop") + "", "3") %> <a href="0_ModiNews.aspx?newsId=<%# Eval("YX_ID") %>">修改</a> <a href="CenterNews.aspx?action=del&newsId=<%# Eval("YX_ID") %>" onclick="return confirm('确定要删除吗？')">删除</a></div></ItemTemplate></asp:Repeater>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
