<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.JobView" %>
<html><head><title>职位信息</title></head><body>
<form id="form1" runat="server">
<h2><asp:Label ID="jobName" runat="server" /></h2>
<p>工作性质：<asp:Label ID="jobKind" runat="server" /> 招聘人数：<asp:Label ID="jobManNum" runat="server" /></p>
<p>发布日期：<asp:Label ID="jobStartDate" runat="server" /> 截止日期：<asp:Label ID="jobEndDate" runat="server" /></p>
<p>工作经验：<asp:Label ID="jobJY" runat="server" /> 学历：<asp:Label ID="jobXL" runat="server" /> 语言：<asp:Label ID="jodbYY" runat="server" /> <asp:Label ID="jobNL" runat="server" /></p>
<p>职位描述：<asp:Label ID="jobDes" runat="server" /></p>
<p>待遇：<asp:Label ID="otherDes" runat="server" /></p>
<p>企业简介：<asp:Label ID="comDes" runat="server" /></p>
<p>联系方式：<asp:Label ID="jobLinkInfo" runat="server" /></p>
<p><a href="AddShengQing.aspx?VanID=<%= _jobId %>">申请该职位</a> <a href="AddShouChang.aspx?VanID=<%= _jobId %>">收藏该职位</a></p>
</form>
</body></html>
