<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.TuiChu" %>
欢迎您，<%= name %> <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="退出" OnClick="ImageButton1_Click" />
