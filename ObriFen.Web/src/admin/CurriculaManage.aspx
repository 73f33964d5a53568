<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.CurriculaManage" %>
<%@ Register TagPrefix="uc" TagName="OtherData" Src="~/controls/OtherData.ascx" %>
<html>
<head><title>课程管理</title>
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('valuelist').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:OtherData ID="OtherData1" runat="server" /><br />
<asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="YX_Name">课程名称</asp:ListItem></asp:DropDownList><asp:TextBox ID="txtKey" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
<table>
<tr><th></th><th>课程名称</th><th>所属专业</th><th>价格</th><th>状态</th><th>添加时间</th><th>操作</th></tr>
<asp:Repeater ID="NewsList" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></td><td><%# Eval("YX_Name") %></td><td><%# ShowName(Eval("YX_Kind").ToString()) %></td><td><%# Eval("YX_Price") %></td><td><%# Eval("YX_Flag").ToString() == "1" ? "已审核" : "未审核" %></td><td><%# Eval("YX_Addtime") %></td>
<td><a href="ModiCurricula.aspx?newsId=<%# Eval("YX_ID") %>">修改</a> <a href="CurriculaManage.aspx?newsId=<%# Eval("YX_ID") %>&amp;action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</form>
</body>
</html>
