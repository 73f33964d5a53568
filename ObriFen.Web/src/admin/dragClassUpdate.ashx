<%@ WebHandler Language="C#" Class="ObriFen.Web.admin.dragClassUpdate" %>
