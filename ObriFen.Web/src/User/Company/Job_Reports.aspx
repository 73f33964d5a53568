<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Job_Reports" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>职位统计</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<ul>
<li><a href="Job_Manage.aspx?type=Fno">未发布</a>：<asp:Label ID="FnoNum" runat="server" /></li>
<li><a href="Job_Manage.aspx?type=Fing">发布中</a>：<asp:Label ID="FingNum" runat="server" /></li>
<li><a href="Job_Manage.aspx?type=Fend">即将到期</a>：<asp:Label ID="FendNum" runat="server" /></li>
<li><a href="Job_Manage.aspx?type=Fpause">暂停</a>：<asp:Label ID="FpauseNum" runat="server" /></li>
<li><a href="Job_Manage.aspx?type=Fover">发布已结束</a>：<asp:Label ID="FoverNum" runat="server" /></li>
<li><a href="Job_Recycle.aspx">职位回收站</a>：<asp:Label ID="jobTNum" runat="server" /></li>
<li><a href="Job_Template_Manage.aspx">职位模板</a>：<asp:Label ID="jobToNum" runat="server" /></li>
</ul>
<img src="jobCount.aspx" alt="职位数据统计图" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
