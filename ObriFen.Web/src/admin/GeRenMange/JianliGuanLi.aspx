<%@ Page Language="C#" AutoEventWireup="true" Inherits="System.Web.UI.Page" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>简历管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="JobBookMark.aspx">职位收藏</a>
<asp:SqlDataSource ID="dsJianli" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionStringLocalTransactionHr %>" SelectCommand="select * from YX_Jianli where YX_ComType=0 order by YX_ID desc" />
<table>
<tr><th>简历名称</th><th>姓名</th><th>用户名</th><th>类型</th><th>状态</th><th>操作</th></tr>
<asp:Repeater ID="rptJianli" runat="server" DataSourceID="dsJianli"><ItemTemplate>
<tr><td><%# Eval("YX_MingCheng") %></td><td><%# Eval("YX_Name") %></td><td><%# Eval("YX_UserName") %></td><td><%# Eval("YX_JianLiType").ToString() == "2" ? "英文" : "中文" %></td>
<td><%# Eval("YX_IsShiYong").ToString() == "1" ? "已启用" : "未启用" %> <a href="IsShiYongJianLi.aspx?YX_ID=<%# Eval("YX_ID") %>&amp;IsShiYong=<%# Eval("YX_IsShiYong").ToString() == "1" ? 0 : 1 %>"><%# Eval("YX_IsShiYong").ToString() == "1" ? "停用" : "启用" %></a></td>
<td><a href="<%# Eval("YX_JianLiType").ToString() == "2" ? "JianLiEng" : "JianLiZhong" %>.aspx?YX_ID=<%# Eval("YX_ID") %>">修改</a> <a href="DelJianli.aspx?YX_ID=<%# Eval("YX_ID") %>" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
