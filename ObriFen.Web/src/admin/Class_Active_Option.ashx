<%@ WebHandler Language="C#" Class="ObriFen.Web.admin.Class_Active_Option" %>
