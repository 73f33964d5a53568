<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ComJobManage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>企业职位管理</title>
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('valuelist').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="ComJobManage.aspx">全部职位</a> | <a href="ComJobManage.aspx?back=1">回收站</a><br />
<asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="YX_JobName">职位名称</asp:ListItem><asp:ListItem Value="YX_Kind">工作性质</asp:ListItem></asp:DropDownList><asp:TextBox ID="txtKey" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
<table>
<tr><th></th><th>职位名称</th><th>企业</th><th>发布日期</th><th>截止日期</th><th>操作</th></tr>
<asp:Repeater ID="jobList" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></td><td><a href="JobView.aspx?jobID=<%# Eval("YX_ID") %>"><%# Eval("YX_JobName") %></a></td><td><%# ShowComName(Eval("YX_CompanyID").ToString()) %></td>
<td><%# Convert.ToDateTime(Eval("YX_AddTime")).ToShortDateString() %></td><td><%# EndDate(Convert.ToDateTime(Eval("YX_AddTime")), Convert.ToInt32(Eval("YX_Term"))) %></td>
<td><a href="Job_Modi.aspx?jobID=<%# Eval("YX_ID") %>">修改</a> <a href="ComJobManage.aspx?jobID=<%# Eval("YX_ID") %>&amp;action=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</form>
</body>
</html>
