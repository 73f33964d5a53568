<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.CourseAdmin" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="CourseAdmin" Src="~/controls/CourseAdmin.ascx" %>
<html>
<head><title>培训课程管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<uc:CourseAdmin ID="CourseAdmin1" runat="server" />
</form>
</body>
</html>
