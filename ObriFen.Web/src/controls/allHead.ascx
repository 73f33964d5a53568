<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.allHead" %>
<asp:Label ID="topStr" runat="server" />
