<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.admin.modify_Admin" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="modifUser" Src="~/modifUser.ascx" %>
<html>
<head runat="server"><title>修改管理员</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<asp:Literal ID="i1" runat="server" />
<uc:modifUser ID="modifUser1" runat="server" />
</form>
</body>
</html>
