<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ModiTrainInfo" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<head><title>修改培训信息</title></head>
<body>
<form id="Form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
标题：<asp:TextBox ID="title" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="title" ErrorMessage="请填写标题" Display="Dynamic" /><br />
内容：<FCK:FCKeditor ID="FCKeditor1" runat="server" /><br />
日期：<asp:TextBox ID="sxdate" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="sxdate" ErrorMessage="请填写日期" Display="Dynamic" /> <asp:CheckBox ID="isflag" runat="server" Text="审核" /><br />
<asp:Button ID="addBtn" runat="server" Text="修改" OnClick="addBtn_Click" />
</form>
</body>
</html>
