<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.error" %>
<html><head><title>错误</title></head><body><form id="form1" runat="server">对不起，页面出错了。</form></body></html>
