<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.tools.checkcode" %>
<form id="form1" runat="server"></form>
