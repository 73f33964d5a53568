<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.EmploymentMangent" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="EmploymentMangment" Src="~/controls/EmploymentMangment.ascx" %>
<html>
<head><title>机构人才简历管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<uc:EmploymentMangment ID="EmploymentMangment1" runat="server" />
</form>
</body>
</html>
