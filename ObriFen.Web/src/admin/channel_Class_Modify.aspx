<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Channel_Class_Modify" %>
<html>
<head runat="server"><title>修改类别</title></head>
<body>
<form id="form1" runat="server">
<%= channelBar %><br />
所属频道：<asp:Label ID="Class_Channel" runat="server" /><br />
上级类别：<asp:Label ID="Class_Kind" runat="server" /> (<asp:Label ID="Parent_ID" runat="server" />)<br />
类别编号：<asp:Label ID="Class_Id" runat="server" /> <asp:Label ID="Class_Depth" runat="server" /><br />
类别名称：<asp:TextBox ID="Class_Name" runat="server" /><br />
类别说明：<asp:TextBox ID="Class_Des" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="modiBtn" runat="server" Text="修改" OnClick="modiBtn_Click" />
</form>
</body>
</html>
