<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Index" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="UserCount" Src="~/controls/UserCount.ascx" %>
<html><head><title>企业会员中心</title></head><body>
<uc:allHead ID="allHead1" runat="server" />
<p>欢迎您，<asp:Label ID="userName" runat="server" /></p>
<ul>
<li><a href="Job_Manage.aspx?type=Fno">未发布职位</a>：<asp:Label ID="zwNum" runat="server" /></li>
<li><a href="Job_Manage.aspx?type=Fend">即将到期职位</a>：<asp:Label ID="dqzwNum" runat="server" /></li>
<li><a href="Job_Manage.aspx?type=Fpause">暂停职位</a>：<asp:Label ID="ztNum" runat="server" /></li>
<li><a href="JLManage.aspx">收到的简历</a>：<asp:Label ID="ypNum" runat="server" /></li>
<li><a href="JLShouC.aspx">收藏的简历</a>：<asp:Label ID="scNum" runat="server" /></li>
</ul>
<p><a href="publishJob.aspx">发布职位</a> <a href="Job_Reports.aspx">职位统计</a> <a href="Com_Info.aspx">企业资料</a></p>
<uc:UserCount ID="UserCount1" runat="server" />
<uc:allBottom ID="allBottom1" runat="server" />
</body></html>
