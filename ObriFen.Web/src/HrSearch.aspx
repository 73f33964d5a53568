<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.HrSearch" %>
<%@ Register TagPrefix="uc" TagName="webHead" Src="~/controls/webHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>文章搜索</title></head><body>
<uc:webHead ID="allHead1" runat="server" />
<form method="get" action="HrSearch.aspx">
<p>栏目编号：<input type="text" name="hrSearch" value="<%= Server.HtmlEncode(Request["hrSearch"]) %>" /> 关键字：<input type="text" id="keyword" runat="server" /> <input type="submit" value="搜索" /></p>
</form>
<asp:Repeater ID="NewsList" runat="server"><HeaderTemplate><ul></HeaderTemplate>
<ItemTemplate><li><%# Eval("title") %> <%# Eval("copyFrom") %> <%# Eval("updateTime", "{0:yyyy-MM-dd}") %><br /><%# cutStr(Eval("articleInstr").ToString(), 50) %></li></ItemTemplate>
<FooterTemplate></ul></FooterTemplate></asp:Repeater>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</body></html>
