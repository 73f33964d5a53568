<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ZYManage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="OtherData" Src="~/controls/OtherData.ascx" %>
<html>
<head><title>专业管理</title>
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('valuelist').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<uc:OtherData ID="OtherData1" runat="server" /><br />
<asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="YX_ZhuanYeName">专业名称</asp:ListItem></asp:DropDownList><asp:TextBox ID="txtKey" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDeleting="GridView1_RowDeleting" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound"><Columns>
<asp:TemplateField><ItemTemplate><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="专业名称"><ItemTemplate><%# Eval("YX_ZhuanYeName") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="课程设置"><ItemTemplate><%# CutString(Eval("YX_KeChengSheZi").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="机构编号"><ItemTemplate><%# Eval("YX_ShoolID") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="删除"><ItemTemplate><asp:LinkButton ID="DELETE" runat="server" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><a href="ZYModi.aspx?yx_id=<%# Eval("YX_ID") %>">修改</a></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><a href="CurriculaManage.aspx?kindid=<%# Eval("YX_ID") %>">课程</a></ItemTemplate></asp:TemplateField>
</Columns></asp:GridView>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</form>
</body>
</html>
