<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.WebHead" %>
<script type="text/javascript" src="/webOpenClose.ashx"></script>
<asp:Label ID="topStr" runat="server" />
