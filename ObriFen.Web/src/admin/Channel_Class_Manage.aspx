<%@ Page Language="C#" %>
<% Response.Redirect("test.aspx" + Request.Url.Query); %>
