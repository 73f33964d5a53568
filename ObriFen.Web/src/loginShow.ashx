<%@ WebHandler Language="C#" Class="ObriFen.Web.loginShow" %>
