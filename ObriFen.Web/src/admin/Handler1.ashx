<%@ WebHandler Language="C#" Class="ObriFen.Web.admin.Handler1" %>
