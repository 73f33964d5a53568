<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ComManage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>企业会员管理</title>
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('valuelist').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="ComManage.aspx">全部</a> | <a href="ComManage.aspx?isPass=0">未审核</a> | <a href="ComManage.aspx?isPass=1">已审核</a> | <a href="ComManage.aspx?isMQ=1">名企</a> | <a href="ComManage.aspx?TuiJian=1">推荐</a><br />
<asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="YX_UserName">用户名</asp:ListItem><asp:ListItem Value="YX_CompanyName">企业名称</asp:ListItem><asp:ListItem Value="YX_LinkName">联系人</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="txtKey" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
<table>
<tr><th></th><th>用户名</th><th>企业名称</th><th>状态</th><th>名企</th><th>推荐</th><th>操作</th></tr>
<asp:Repeater ID="JLList" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></td><td><%# Eval("YX_UserName") %></td><td><%# Eval("YX_CompanyName") %></td>
<td><%# ShowPass(Eval("YX_ID").ToString(), Eval("isPass").ToString()) %></td><td><%# Eval("isMQ").ToString() == "1" ? "是" : "否" %></td><td><%# Eval("TuiJian").ToString() == "1" ? "是" : "否" %></td>
<td><asp:LinkButton ID="lbFlag" runat="server" CommandName="Flag" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operation_OnClick">审核</asp:LinkButton>
<asp:LinkButton ID="lbMQ" runat="server" CommandName="MQ" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operation_OnClick">名企</asp:LinkButton>
<asp:LinkButton ID="lbTJ" runat="server" CommandName="TJ" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operation_OnClick">推荐</asp:LinkButton>
<asp:LinkButton ID="lbDel" runat="server" CommandName="Del" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operation_OnClick" OnClientClick="return confirm('确定删除吗？')">删除</asp:LinkButton>
<a href="ComInfo.aspx?comid=<%# Eval("YX_ID") %>">资料</a> <a href="ComModiPWD.aspx?comid=<%# Eval("YX_ID") %>">密码</a> <a href="Job_Reports.aspx?comid=<%# Eval("YX_ID") %>">职位统计</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button6" runat="server" Text="审核" CommandArgument="isPass=1" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button7" runat="server" Text="取消审核" CommandArgument="isPass=0" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button1" runat="server" Text="设为名企" CommandArgument="isMQ=1" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button3" runat="server" Text="取消名企" CommandArgument="isMQ=0" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button4" runat="server" Text="推荐" CommandArgument="TuiJian=1" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button5" runat="server" Text="取消推荐" CommandArgument="TuiJian=0" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</form>
</body>
</html>
