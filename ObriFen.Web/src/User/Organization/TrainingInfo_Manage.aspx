<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.TrainingInfo_Manage" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head id="Head1" runat="server"><title>培训信息管理</title></head><body><form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="Left1" runat="server" />
<asp:Repeater ID="NewsList" runat="server"><ItemTemplate><div><%# ShowTitle(Eval("YX_Title") + "") %> <%# Eval("YX_Date", "{0:yyyy-MM-dd}") %> <a href="TrainingInfo_Manage.aspx?action=del&newsId=<%# Eval("YX_ID") %>" onclick="return confirm('确定要删除吗？')">删除</a></div></ItemTemplate></asp:Repeater>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
