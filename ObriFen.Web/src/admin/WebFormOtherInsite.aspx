<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.WebFormOtherInsite" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>机构会员管理</title>
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('valuelist').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<asp:Label ID="msg" runat="server" />会员管理：
<asp:LinkButton ID="LinkButton2" runat="server" CommandName="Yes" OnClick="StateLB_OnClick">已审核</asp:LinkButton>
<asp:LinkButton ID="LinkButton3" runat="server" CommandName="No" OnClick="StateLB_OnClick">未审核</asp:LinkButton>
<asp:LinkButton ID="LinkButton4" runat="server" CommandName="No_Email" OnClick="StateLB_OnClick">邮箱未验证</asp:LinkButton><br />
<asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="YX_UserName">用户名</asp:ListItem><asp:ListItem Value="yx_InterName">机构名称</asp:ListItem><asp:ListItem Value="yx_Interlinkman">联系人</asp:ListItem></asp:DropDownList><asp:TextBox ID="txtKey" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDeleting="GridView1_RowDeleting"><Columns>
<asp:TemplateField><ItemTemplate><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="YX_UserName" HeaderText="用户名" />
<asp:TemplateField HeaderText="机构名称"><ItemTemplate><%# CutString(Eval("yx_InterName").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="yx_Interlinkman" HeaderText="联系人" />
<asp:TemplateField HeaderText="状态"><ItemTemplate><%# ShowMsg(Eval("YX_Flag").ToString()) %> <asp:LinkButton ID="lbFlag" runat="server" CommandName="Flag" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operation_OnClick">审核/取消</asp:LinkButton></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="操作"><ItemTemplate><a href="WebFormEditMemInfo.aspx?clientId=<%# Eval("YX_ID") %>&amp;userTypeId=<%# Eval("YX_Type") %>">修改资料</a> <a href="WebFormEditUserPd.aspx?clientId=<%# Eval("YX_ID") %>&amp;userTypeId=<%# Eval("YX_Type") %>">修改密码</a>
<asp:LinkButton ID="lbDel" runat="server" CommandName="Delete" OnClientClick="return confirm('确定删除吗？')">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
</Columns></asp:GridView>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button1" runat="server" Text="审核" CommandArgument="YX_Flag=1" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button3" runat="server" Text="取消审核" CommandArgument="YX_Flag=0" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</form>
</body>
</html>
