<%@ WebHandler Language="C#" Class="ObriFen.Web.admin.Article_Action" %>
