<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.allBottom" %>
<asp:Label ID="bottomStr" runat="server" />
