<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.admin.system_Config" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="BasicConfig" Src="~/BasicConfig.ascx" %>
<html>
<head runat="server"><title>网站配置</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<asp:Literal ID="i1" runat="server" />
<uc:BasicConfig ID="BasicConfig1" runat="server" />
</form>
</body>
</html>
