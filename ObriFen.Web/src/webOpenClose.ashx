<%@ WebHandler Language="C#" Class="ValroRex.Web.webOpenClose" %>
