<%@ Page Language="C#" %>
<% Response.Redirect("/User/Person/Index.aspx"); %>
