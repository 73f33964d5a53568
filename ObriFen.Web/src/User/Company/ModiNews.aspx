<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.ModiNews" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html><head><title>修改新闻</title></head><body>
<form id="form1" runat="server">
标题：<asp:TextBox ID="title" runat="server" /><br />
作者：<asp:TextBox ID="author" runat="server" /><br />
关键字：<asp:TextBox ID="keywords" runat="server" /><br />
内容：<FCK:FCKeditor ID="FCKeditor1" runat="server" /><br />
发布日期：<asp:TextBox ID="dates" runat="server" /><br />
点击数：<asp:TextBox ID="hits" runat="server" /><br />
<asp:CheckBox ID="ontop" runat="server" Text="置顶" /> <asp:CheckBox ID="tj" runat="server" Text="推荐" /> <asp:CheckBox ID="sh" runat="server" Text="审核" /><br />
<asp:Button ID="UpdateBtn" runat="server" Text="修改" OnClick="UpdateBtn_Click" />
</form>
</body></html>
