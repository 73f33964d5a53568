<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Area_Manage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="AddProviceAndCity" Src="~/admin/controls/AddProviceAndCity.ascx" %>
<html>
<head runat="server"><title>地区管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<uc:AddProviceAndCity ID="AddProviceAndCity1" runat="server" />
</form>
</body>
</html>
