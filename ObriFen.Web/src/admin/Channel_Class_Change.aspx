<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Channel_Class_Change" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>移动类别</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<asp:Literal ID="i1" runat="server" />
<%= channelBar %><br />
移动到：<br /><asp:ListBox ID="ClassList" runat="server" Rows="10" /><br />
<asp:ImageButton ID="changeBtn" runat="server" AlternateText="移动" OnClick="changeBtn_Click" />
<asp:ImageButton ID="changeResetBtn" runat="server" AlternateText="返回" OnClick="changeResetBtn_Click" />
</form>
</body>
</html>
