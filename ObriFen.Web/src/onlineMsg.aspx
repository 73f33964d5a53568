<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.onlineMsg" %>
<html><head><title>在线留言</title></head><body>
<form id="form1" runat="server">
<p>姓名：<asp:TextBox ID="msguser" runat="server" /> <asp:RequiredFieldValidator ID="msgusercheck" runat="server" ControlToValidate="msguser" ErrorMessage="请填写姓名" /></p>
<p>电话：<asp:TextBox ID="tel" runat="server" /></p>
<p>其他联系方式：<asp:TextBox ID="other" runat="server" /></p>
<p>留言内容：<asp:TextBox ID="msg" runat="server" TextMode="MultiLine" /> <asp:RequiredFieldValidator ID="msgcheck" runat="server" ControlToValidate="msg" ErrorMessage="请填写留言内容" /></p>
<asp:Button ID="addmsgBtn" runat="server" Text="提交留言" OnClick="addmsgBtn_Click" /> <a href="msglist.aspx">查看留言</a>
</form>
</body></html>
