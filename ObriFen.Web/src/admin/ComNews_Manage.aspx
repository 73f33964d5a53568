<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ComNews_Manage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="OtherData" Src="~/controls/OtherData.ascx" %>
<html>
<head><title>新闻管理</title>
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('valuelist').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="ComNews_Manage.aspx">全部新闻</a> | <uc:OtherData ID="OtherData1" runat="server" /><br />
<asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="YX_Title">标题</asp:ListItem><asp:ListItem Value="YX_KeyWord">关键字</asp:ListItem><asp:ListItem Value="YX_Writer">作者</asp:ListItem></asp:DropDownList><asp:TextBox ID="txtKey" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
<table>
<tr><th></th><th>标题</th><th>类型</th><th>审核</th><th>推荐</th><th>置顶</th><th>发布时间</th><th>操作</th></tr>
<asp:Repeater ID="NewsList" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></td><td><%# ShowTitle(Eval("YX_Title").ToString()) %></td><td><%# Eval("YX_TypeId") %></td>
<td><%# Status(Eval("YX_CurrentStatus").ToString(), "1") %></td><td><%# Status(Eval("YX_IsCommend").ToString(), "2") %></td><td><%# Status(Eval("YX_OnTop").ToString(), "3") %></td><td><%# Eval("YX_AddNewTime") %></td>
<td><a href="ModiNews.aspx?newsId=<%# Eval("YX_ID") %>">修改</a> <a href="ComNews_Manage.aspx?newsId=<%# Eval("YX_ID") %>&amp;action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</form>
</body>
</html>
