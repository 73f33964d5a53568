<%@ Page Language="C#" %>
<% Response.Redirect("/User/Reg_OK.aspx" + Request.Url.Query); %>
