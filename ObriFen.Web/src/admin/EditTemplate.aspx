<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.EditTemplate1" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<head runat="server"><title>编辑模板</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="javascript:history.back()">返回</a> 模板文件：<%= Server.HtmlEncode(Request.QueryString["TemplateName"] ?? "") %><br />
<FCK:FCKeditor ID="FCKeditor1" runat="server" /><br />
<asp:Button ID="SaveTemplate" runat="server" Text="保存" OnClick="SaveTemplate_Click1" />
<asp:Button ID="RestoreTemplate" runat="server" Text="还原" OnClick="RestoreTemplate_Click" />
</form>
</body>
</html>
