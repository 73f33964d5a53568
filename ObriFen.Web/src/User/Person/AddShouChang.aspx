<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.AddShouChang" %>
<!DOCTYPE html>
<html>
<head><title>收藏职位</title></head>
<body>
<form id="form1" runat="server"></form>
</body>
</html>
