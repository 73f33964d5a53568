<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.AdminStudentInfo" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="OtherData" Src="~/controls/OtherData.ascx" %>
<html>
<head><title>学员信息管理</title>
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('valuelist').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<uc:OtherData ID="OtherData1" runat="server" /><br />
<asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="yx_studentInfo">学员信息</asp:ListItem></asp:DropDownList><asp:TextBox ID="txtKey" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
<table>
<tr><th></th><th>机构</th><th>类型</th><th>学员信息</th><th>操作</th></tr>
<asp:Repeater ID="rptStudent" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></td><td><%# name(Convert.ToInt32(Eval("yx_schoolId"))) %></td><td><%# type(Convert.ToInt32(Eval("yx_Type"))) %></td><td><%# Server.HtmlEncode(ObriFen.DBUtility.WebUtility.SubString(Eval("yx_studentInfo").ToString(), 30)) %></td>
<td><a href="AdminStudentInfoEdit.aspx?YX_ID=<%# Eval("YX_ID") %>&amp;url=<%# Server.UrlEncode(Request.RawUrl) %>">修改</a>
<asp:LinkButton ID="lbDel" runat="server" CommandName="del" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Opetation_OnClick" OnClientClick="return confirm('确定删除吗？')">删除</asp:LinkButton></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</form>
</body>
</html>
