<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.JobView" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>职位详情</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
职位名称：<asp:Label ID="jobName" runat="server" /><br />
工作性质：<asp:Label ID="jobKind" runat="server" /><br />
发布日期：<asp:Label ID="jobStartDate" runat="server" /><br />
截止日期：<asp:Label ID="jobEndDate" runat="server" /><br />
招聘人数：<asp:Label ID="jobManNum" runat="server" /><br />
工作经验：<asp:Label ID="jobJY" runat="server" /><br />
学历：<asp:Label ID="jobXL" runat="server" /><br />
语言：<asp:Label ID="jodbYY" runat="server" /><br />
语言能力：<asp:Label ID="jobNL" runat="server" /><br />
职位要求：<asp:Label ID="jobDes" runat="server" /><br />
待遇：<asp:Label ID="otherDes" runat="server" /><br />
联系方式：<asp:Label ID="jobLinkInfo" runat="server" /><br />
企业简介：<asp:Label ID="comDes" runat="server" /><br />
</form>
</body>
</html>
