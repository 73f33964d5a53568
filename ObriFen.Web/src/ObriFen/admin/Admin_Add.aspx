<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="AddAdministrator" Src="~/AddAdministrator.ascx" %>
<html>
<head runat="server"><title>管理员管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<uc:AddAdministrator ID="AddAdministrator1" runat="server" />
</form>
</body>
</html>
