<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Other.TypeManage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>会员类型管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="TypeOperation.aspx">添加会员类型</a>
<table>
<tr><th>类型名称</th><th>类型号码</th><th>权限</th><th>开放注册</th><th>自动审核</th><th>操作</th></tr>
<asp:Repeater ID="rptTypeManage" runat="server"><ItemTemplate>
<tr><td><%# Eval("KindName") %></td><td><%# Eval("TypeID") %></td><td><%# Eval("RoleList") %></td><td><%# Eval("IsReg").ToString() == "1" ? "是" : "否" %></td><td><%# Eval("IsFlag").ToString() == "1" ? "是" : "否" %></td>
<td><asp:LinkButton ID="lbEdit" runat="server" CommandName="edit" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operation_OnClick">修改</asp:LinkButton> <asp:LinkButton ID="lbDel" runat="server" CommandName="del" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operation_OnClick" OnClientClick="return confirm('确定删除吗？')">删除</asp:LinkButton></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
