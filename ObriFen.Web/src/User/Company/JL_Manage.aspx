<%@ Page Language="C#" %>
<% Response.Redirect("JLManage.aspx"); %>
