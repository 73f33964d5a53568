<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.tools.checkcode" %>
