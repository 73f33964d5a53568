<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Templates.Mo_ViewCusLabel" %>
<%= msgName %><hr />
<%= msg %>
