<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.IIAdd" %>
<html><head><title>邀请面试</title></head><body>
<form id="form1" runat="server">
<asp:Table ID="Table1" runat="server">
<asp:TableRow><asp:TableCell>标题：</asp:TableCell><asp:TableCell><asp:TextBox ID="txtTitle" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow><asp:TableCell>内容：</asp:TableCell><asp:TableCell><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" /></asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Button ID="btnSubmit" runat="server" Text="发送邀请" OnClick="Submit_OnClick" />
</form>
</body></html>
