<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.GeRenHuiYanManage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>个人会员管理</title>
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('valuelist').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="GeRenHuiYanManage.aspx">全部</a> | <a href="GeRenHuiYanManage.aspx?ShenH=0">未审核</a> | <a href="GeRenHuiYanManage.aspx?ShenH=1">已审核</a> | <a href="GeRenHuiYanManage.aspx?TJ=1">推荐</a> | <a href="GeRenMange/JianliGuanLi.aspx">简历管理</a> | <a href="GeRenMange/JobBookMark.aspx">职位收藏</a><br />
<asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="YX_UserName">用户名</asp:ListItem><asp:ListItem Value="YX_Name">姓名</asp:ListItem><asp:ListItem Value="YX_Mail">电子邮箱</asp:ListItem></asp:DropDownList><asp:TextBox ID="txtKey" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false"><Columns>
<asp:TemplateField><ItemTemplate><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="用户名"><ItemTemplate><a href="ViewJobUser.aspx?UserId=<%# Server.UrlEncode(Eval("YX_UserName").ToString()) %>"><%# Eval("YX_UserName") %></a></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="YX_Name" HeaderText="姓名" />
<asp:BoundField DataField="YX_Mail" HeaderText="电子邮箱" />
<asp:TemplateField HeaderText="接收邮件"><ItemTemplate><%# ShiFouJieShou(Eval("YX_IsJieShou").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="审核"><ItemTemplate><asp:LinkButton ID="lbFlag" runat="server" CommandName="Flag" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Flag_OnClick"><%# FlagName(Eval("Flag").ToString()) %></asp:LinkButton></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="推荐"><ItemTemplate><asp:LinkButton ID="lbTJ" runat="server" CommandName="TJ" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operation_OnClick"><%# Eval("IsTJ").ToString() == "1" ? "已推荐" : "未推荐" %></asp:LinkButton></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="操作"><ItemTemplate><a href="Change.aspx?userid=<%# Eval("YX_ID") %>&amp;url=GeRenHuiYanManage.aspx">修改密码</a> <asp:LinkButton ID="lbDel" runat="server" CommandName="Del" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operation_OnClick" OnClientClick="return confirm('确定删除吗？')">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
</Columns></asp:GridView>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button1" runat="server" Text="审核" CommandArgument="Flag=1" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button3" runat="server" Text="取消审核" CommandArgument="Flag=0" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button4" runat="server" Text="推荐" CommandArgument="IsTJ=1" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button5" runat="server" Text="取消推荐" CommandArgument="IsTJ=0" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</form>
</body>
</html>
