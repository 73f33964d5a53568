<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.PfofessionalManage" %>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" EmptyDataText="暂无专业" OnRowDeleting="GridView1_RowDeleting" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:BoundField DataField="YX_ID" HeaderText="编号" />
<asp:BoundField DataField="YX_ZhuanYeName" HeaderText="专业名称" />
<asp:TemplateField HeaderText="课程设置"><ItemTemplate><%# CutString(Eval("YX_KeChengSheZi") + "") %></ItemTemplate></asp:TemplateField>
<asp:HyperLinkField HeaderText="课程" Text="课程管理" DataNavigateUrlFields="YX_ID" DataNavigateUrlFormatString="~/User/Organization/CurriculaManage.aspx?kindid={0}" />
<asp:TemplateField HeaderText="删除"><ItemTemplate><asp:LinkButton ID="DELETE" runat="server" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
