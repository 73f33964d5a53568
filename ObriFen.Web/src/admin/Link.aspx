<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Link" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>友情链接</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="Link_Add.aspx">添加友情链接</a>
<table>
<tr><th>网站名称</th><th>网址</th><th>Logo</th><th>站长</th><th>类型</th><th>排序</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><%# Eval("YX_WebName") %></td><td><%# Eval("YX_Http") %></td><td><%# Eval("YX_Pic") %></td><td><%# Eval("YX_ZhanZhang") %></td><td><%# Eval("YX_Type").ToString() == "1" ? "图片链接" : "文字链接" %></td><td><%# Eval("YX_Order") %></td><td><a href="Link_Modify.aspx?id=<%# Eval("YX_LinkID") %>">修改</a> <a href="Link.aspx?delid=<%# Eval("YX_LinkID") %>&amp;action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
</form>
</body>
</html>
