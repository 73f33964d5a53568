<%@ Page Language="C#" %>
<% Response.Redirect("~/admin/Templates/Mo_Add.aspx"); %>
