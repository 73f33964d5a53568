<%@ Page Language="C#" %>
<% Response.Redirect("selectrTemplate.aspx" + Request.Url.Query); %>
