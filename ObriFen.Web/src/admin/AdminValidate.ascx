<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.AdminValidate" %>
