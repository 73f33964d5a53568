<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.WebHead" %>
<asp:Label ID="topStr" runat="server" />
