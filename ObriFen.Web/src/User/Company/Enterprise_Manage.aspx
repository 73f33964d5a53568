<%@ Page Language="C#" %>
<% Response.Redirect("index.aspx"); %>
