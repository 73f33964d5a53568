<%@ Page Language="C#" %>
<% Response.Redirect("/User/Organization/Admin_Index.aspx"); %>
