<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.InterJobManager" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="InterJobManager" Src="~/controls/WebFormWorkManager1.ascx" %>
<html>
<head><title>机构职位管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<uc:InterJobManager ID="InterJobManager11" runat="server" />
</form>
</body>
</html>
