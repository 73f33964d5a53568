<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.msglist" %>
<html><head><title>留言列表</title></head><body>
<form id="form1" runat="server">
<asp:Repeater ID="msg" runat="server"><ItemTemplate><p><b><%# Eval("msguser") %></b> 电话：<%# Eval("tel") %> 其他：<%# Eval("other") %><br /><%# Eval("msg") %></p></ItemTemplate></asp:Repeater>
<%= ShowPageText %>
<p><a href="onlineMsg.aspx">我要留言</a></p>
</form>
</body></html>
