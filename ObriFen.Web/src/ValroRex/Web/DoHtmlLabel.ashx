<%@ WebHandler Language="C#" Class="ValroRex.Web.DoHtmlLabel" %>
