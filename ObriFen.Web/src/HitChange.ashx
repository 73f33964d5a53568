<%@ WebHandler Language="C#" Class="ObriFen.Web.HitChange" %>
