<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.SearchAgencies" %>
<%@ Register TagPrefix="uc" TagName="webHead" Src="~/controls/webHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head id="Head1" runat="server"><title>企业与机构搜索</title></head><body>
<uc:webHead ID="allHead1" runat="server" />
<form method="get" action="SearchAgencies.aspx">
<p>类型：<select name="typeId"><option value="0">企业</option><option value="1">就业中心</option><option value="2">高等院校</option><option value="3">实训基地</option><option value="4">培训机构</option></select>
<%= JGtype %>：<input type="text" id="keywords" runat="server" /> <input type="submit" value="搜索" /></p>
</form>
<asp:Repeater ID="comList" runat="server"><HeaderTemplate><table><tr><th>企业名称</th><th>性质</th><th>电话</th><th>邮箱</th><th>简介</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><%# Eval("YX_CompanyName") %></td><td><%# Eval("YX_Kind") %></td><td><%# Eval("YX_Phone") %></td><td><%# Eval("YX_SendEmail") %></td><td><%# cutStr(Eval("YX_Des").ToString(), 30) %></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate></asp:Repeater>
<asp:Repeater ID="hihgList" runat="server"><HeaderTemplate><table><tr><th>机构名称</th><th>联系人</th><th>电话</th><th>邮箱</th><th>简介</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><%# Eval("yx_InterName") %></td><td><%# Eval("yx_Interlinkman") %></td><td><%# Eval("yx_interTel") %></td><td><%# Eval("yx_interEmail") %></td><td><%# cutStr(Eval("YX_Count").ToString(), 30) %></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate></asp:Repeater>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</body></html>
