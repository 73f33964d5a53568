<%@ Application Inherits="ObriFen.Web.Global" Language="C#" %>
