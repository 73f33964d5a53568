<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.SearchResult" %>
<%@ Register TagPrefix="uc" TagName="webHead" Src="~/controls/webHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>职位搜索</title></head><body>
<form id="form1" runat="server">
<uc:webHead ID="WebHead1" runat="server" />
<p>职位名称：<input type="text" name="KeyWords" value="<%= Server.HtmlEncode(Request["KeyWords"]) %>" /></p>
<p><!-- #include virtual="/User/Company/area.inc" --></p>
<p><!-- #include virtual="/User/Company/trade.inc" --></p>
<p>发布时间：<select name="shijian"><option value="0">不限</option><option value="1">一天内</option><option value="3">三天内</option><option value="7">一周内</option><option value="30">一个月内</option></select>
<input type="submit" value="搜索职位" /></p>
<asp:Repeater ID="Repeater1" runat="server" EnableViewState="false"><HeaderTemplate><table><tr><th>职位</th><th>性质</th><th>人数</th><th>发布日期</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><a href="Person/JobView.aspx?jobID=<%# Eval("YX_ID") %>"><%# Eval("YX_JobName") %></a></td><td><%# Eval("YX_Kind") %></td><td><%# Eval("YX_NumberPeople") %></td><td><%# Eval("YX_AddTime", "{0:yyyy-MM-dd}") %></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate></asp:Repeater>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
