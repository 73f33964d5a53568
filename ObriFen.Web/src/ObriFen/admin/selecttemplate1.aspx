<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.admin.selectTemplate1" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>选择模板</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<asp:Literal ID="i1" runat="server" />
<iframe src="selectrTemplate.aspx" width="100%" height="500"></iframe>
</form>
</body>
</html>
