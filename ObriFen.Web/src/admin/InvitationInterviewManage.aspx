<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.JobModel" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>面试邀请</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<asp:Repeater ID="rptII" runat="server" />
</form>
</body>
</html>
