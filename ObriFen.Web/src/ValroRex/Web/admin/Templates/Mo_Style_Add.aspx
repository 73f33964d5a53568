<%@ Page Language="C#" AutoEventWireup="true" Inherits="ValroRex.Web.admin.Templates.Mo_Style_Add" %>
<html>
<head runat="server"><title>添加CSS样式</title></head>
<body>
<form id="form1" runat="server">
<a href="Mo_Style_Manage.aspx">CSS样式管理</a><br />
<asp:Label ID="msg" runat="server" /><br />
样式名称：<asp:TextBox ID="cssName" runat="server" /><br />
文件名称：<asp:TextBox ID="cssFileName" runat="server" />.css<br />
模板方案：<asp:DropDownList ID="TP_List" runat="server" /> <asp:Label ID="msgkind" runat="server" /><br />
样式内容：<br /><asp:TextBox ID="cssContent" runat="server" TextMode="MultiLine" Rows="15" Columns="80" /><br />
<asp:Button ID="addBtn" runat="server" Text="提交" OnClick="addBtn_Click" /> <asp:Label ID="msgbtn" runat="server" />
</form>
</body>
</html>
