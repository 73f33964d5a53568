<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.CurriculaManageP" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head id="Head1" runat="server"><title>课程管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<table>
<tr><th></th><th>课程名称</th><th>所属专业</th><th>价格</th><th>状态</th><th>添加时间</th><th>操作</th></tr>
<asp:Repeater ID="NewsList" runat="server"><ItemTemplate>
<tr><td></td><td><%# Eval("YX_Name") %></td><td><%# ShowName(Eval("YX_Kind").ToString()) %></td><td><%# Eval("YX_Price") %></td><td><%# Eval("YX_Flag").ToString() == "1" ? "已审核" : "未审核" %></td><td><%# Eval("YX_Addtime") %></td>
<td><a href="ModiCurriculaP.aspx?newsId=<%# Eval("YX_ID") %>">修改</a> <a href="CurriculaManageP.aspx?newsId=<%# Eval("YX_ID") %>&amp;action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
</form>
</body>
</html>
