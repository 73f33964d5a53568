<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Channel_Class_Add" %>
<html>
<head runat="server"><title>添加类别</title></head>
<body>
<form id="form1" runat="server">
<%= channelBar %><br />
所属频道：<asp:Label ID="ChannelID_Text" runat="server" /><br />
所属类别：<asp:DropDownList ID="ParentID_List" runat="server" /><br />
类别名称：<asp:TextBox ID="ClassName_Text" runat="server" /><br />
类别说明：<asp:TextBox ID="ClassDes_Text" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="ClassAddBtn" runat="server" Text="添加" OnClick="ClassAddBtn_Click" />
</form>
</body>
</html>
