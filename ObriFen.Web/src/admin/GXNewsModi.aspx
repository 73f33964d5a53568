<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.GXNewsModi" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<head><title>修改新闻</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
标题：<asp:TextBox ID="title" runat="server" /><asp:RequiredFieldValidator ID="dd" runat="server" ControlToValidate="title" ErrorMessage="请填写标题" Display="Dynamic" /><br />
作者：<asp:TextBox ID="author" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="author" ErrorMessage="请填写作者" Display="Dynamic" /><br />
关键字：<asp:TextBox ID="keywords" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="keywords" ErrorMessage="请填写关键字" Display="Dynamic" /><br />
内容：<FCK:FCKeditor ID="FCKeditor1" runat="server" /><br />
发布日期：<asp:TextBox ID="dates" runat="server" /> 点击数：<asp:TextBox ID="hits" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="hits" ValidationExpression="\d*" ErrorMessage="请填写数字" Display="Dynamic" /><br />
<asp:CheckBox ID="ontop" runat="server" Text="置顶" /> <asp:CheckBox ID="tj" runat="server" Text="推荐" /> <asp:CheckBox ID="sh" runat="server" Text="审核" /><br />
<asp:Button ID="UpdateBtn" runat="server" Text="修改" OnClick="UpdateBtn_Click" />
</form>
</body>
</html>
