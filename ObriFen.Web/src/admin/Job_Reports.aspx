<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Job_Reports" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>职位统计</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
企业：<asp:Label ID="comName" runat="server" /><br />
待发布：<asp:Label ID="FnoNum" runat="server" /><br />
已发布：<asp:Label ID="FingNum" runat="server" /><br />
已过期：<asp:Label ID="FendNum" runat="server" /><br />
暂停：<asp:Label ID="FpauseNum" runat="server" /><br />
关闭：<asp:Label ID="FoverNum" runat="server" /><br />
职位回收站：<asp:Label ID="jobTNum" runat="server" /><br />
职位模板：<asp:Label ID="jobToNum" runat="server" />
</form>
</body>
</html>
