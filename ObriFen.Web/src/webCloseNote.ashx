<%@ WebHandler Language="C#" Class="ValroRex.Web.webCloseNote" %>
