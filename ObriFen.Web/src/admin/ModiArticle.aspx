<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ModiArticle" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<head id="Head1" runat="server"><title>单页内容</title></head>
<body>
<form id="form1" runat="server">
单页内容：<br /><FCK:FCKeditor ID="FCKeditor1" runat="server" /><br />
<asp:Button ID="addArtBtn" runat="server" Text="保存" OnClick="addArtBtn_Click" />
</form>
</body>
</html>
