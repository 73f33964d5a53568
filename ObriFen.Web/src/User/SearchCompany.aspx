<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.SearchCompany" %>
<%@ Register TagPrefix="uc" TagName="webHead" Src="~/controls/webHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>人才搜索</title></head><body>
<form id="form1" runat="server">
<uc:webHead ID="WebHead1" runat="server" />
<p><!-- #include virtual="/User/Company/area.inc" --></p>
<p><!-- #include virtual="/User/Company/trade.inc" --></p>
<p>更新时间：<select name="shijian"><option value="0">不限</option><option value="1">一天内</option><option value="3">三天内</option><option value="7">一周内</option><option value="30">一个月内</option></select>
<input type="submit" value="搜索简历" /></p>
<asp:Repeater ID="Repeater1" runat="server" EnableViewState="false"><HeaderTemplate><table><tr><th>简历名称</th><th>姓名</th><th>学历</th><th>求职状态</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><a href="Company/ViewSeachJL.aspx?JL_ID=<%# Eval("YX_ID") %>&amp;uid=<%# Eval("YX_UserID") %>&amp;id=0"><%# Eval("YX_MingCheng") %></a></td><td><%# Eval("YX_Name") %></td><td><%# Eval("YX_XueLi") %></td><td><%# Eval("YX_QiuZhiZhuangTai") %></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate></asp:Repeater>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
