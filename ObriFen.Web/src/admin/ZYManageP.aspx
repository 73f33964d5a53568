<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ZYManageP" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head id="Head1" runat="server"><title>专业管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDeleting="GridView1_RowDeleting" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound"><Columns>
<asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="专业名称"><ItemTemplate><%# Eval("YX_ZhuanYeName") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="课程设置"><ItemTemplate><%# CutString(Eval("YX_KeChengSheZi").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="机构编号"><ItemTemplate><%# Eval("YX_ShoolID") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="删除"><ItemTemplate><asp:LinkButton ID="DELETE" runat="server" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><a href="ZYModiP.aspx?yx_id=<%# Eval("YX_ID") %>">修改</a></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><a href="CurriculaManageP.aspx?kindid=<%# Eval("YX_ID") %>">课程</a></ItemTemplate></asp:TemplateField>
</Columns></asp:GridView>
</form>
</body>
</html>
