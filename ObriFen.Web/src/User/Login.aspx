<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Login" %>
<html><head><title>会员登录</title></head><body>
<!-- #include file="loginForm.inc" -->
<form id="form1" runat="server"></form>
</body></html>
