<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.controls.AddProviceAndCity" %>
省份名称：<asp:TextBox ID="txtProviceName" runat="server" /><asp:Button ID="btnAdd" runat="server" Text="添加省份" OnClick="btnAdd_Click" /><br />
所属省份：<asp:DropDownList ID="DropDownList1" runat="server" /> 城市名称：<asp:TextBox ID="txtCityName" runat="server" /><asp:Button ID="btnCityName" runat="server" Text="添加城市" OnClick="btnCityName_Click" /><br />
<asp:Button ID="Button1" runat="server" Text="生成地区JS" OnClick="Button1_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="ProviceId" OnRowEditing="GridView1_RowEditing" OnRowUpdating="GridView1_RowUpdating" OnRowCancelingEdit="GridView1_RowCancelingEdit" OnRowDeleting="GridView1_RowDeleting" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:BoundField DataField="ProviceId" HeaderText="编号" ReadOnly="True" />
<asp:HyperLinkField Text="城市管理" DataNavigateUrlFields="ProviceId" DataNavigateUrlFormatString="~/admin/CityManage.aspx?provid={0}" />
<asp:TemplateField HeaderText="省份名称">
<ItemTemplate><%# Eval("ProviceName") %></ItemTemplate>
<EditItemTemplate> <asp:TextBox ID="txtName" runat="server" Text='<%# Eval("ProviceName") %>' /></EditItemTemplate>
</asp:TemplateField>
<asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
<asp:CommandField ShowEditButton="True" EditText="编辑" UpdateText="更新" CancelText="取消" />
</Columns>
</asp:GridView>
