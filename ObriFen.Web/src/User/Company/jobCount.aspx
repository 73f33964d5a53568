<%@ Page Language="C#" AutoEventWireup="true" ContentType="image/gif" Inherits="ObriFen.Web.User.Company.jobCount" %>
