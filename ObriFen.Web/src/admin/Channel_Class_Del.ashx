<%@ WebHandler Language="C#" Class="ObriFen.Web.admin.Channel_Class_Del" %>
