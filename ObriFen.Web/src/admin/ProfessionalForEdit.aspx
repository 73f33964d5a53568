<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ProfessionalForEidt" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="ProfessionalForEdit" Src="~/controls/professionalForEdit.ascx" %>
<html>
<head><title>修改专业</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<uc:ProfessionalForEdit ID="ProfessionalForEdit1" runat="server" />
</form>
</body>
</html>
