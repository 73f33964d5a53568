<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Templates.Mo_CustomLabel_Add" %>
<html>
<head runat="server"><title>添加自定义标签</title></head>
<body>
<form id="form1" runat="server">
<a href="Mo_CusLabelManage.aspx">自定义标签管理</a><br />
<div id="msgDiv" runat="server">当前没有标签类别，请先[<a href="CusLabelKind_Add.aspx">添加标签类别</a>]</div>
<asp:Label ID="msg" runat="server" /><br />
标签名称：{@YX_<asp:TextBox ID="CusLabelName" runat="server" />}<br />
标签类别：<asp:DropDownList ID="CusLabelKind" runat="server" /><br />
标签说明：<asp:TextBox ID="CusLabelDes" runat="server" /><br />
标签内容：<br /><asp:TextBox ID="CusLabelContent" runat="server" TextMode="MultiLine" Rows="10" Columns="80" /><br />
<asp:Button ID="addBtn" runat="server" Text="添加" OnClick="addBtn_Click" />
</form>
</body>
</html>
