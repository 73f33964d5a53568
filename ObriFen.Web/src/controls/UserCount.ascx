<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.UserCount" %>
企业会员：<asp:Label ID="qyusers" runat="server" />
