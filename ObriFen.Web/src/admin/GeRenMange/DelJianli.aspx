<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.GeRenMange.DelJianli" %>
<html><body><form id="form1" runat="server"></form></body></html>
