<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.CurriculaManage" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>课程管理</title></head><body><form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="Left1" runat="server" />
<asp:Repeater ID="NewsList" runat="server"><ItemTemplate><div><%# Eval("YX_Name") %> <%# Eval("YX_Price") %> <%# ShowName(Eval("YX_Kind") + "") %> <%# Eval("YX_Addtime", "{0:yyyy-MM-dd}") %> <a href="CurriculaManage.aspx?action=del&newsId=<%# Eval("YX_ID") %>" onclick="return confirm('确定要删除吗？')">删除</a></div></ItemTemplate></asp:Repeater>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
