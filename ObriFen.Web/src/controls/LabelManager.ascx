<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.LabelManager" %>
<%= InitPath %>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="名称" OnRowCreated="GridView1_RowCreated" OnRowDeleting="GridView1_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="名称"><ItemTemplate><%# Eval("操作").ToString() == "" ? "<a href='?dirPath=" + Server.UrlEncode(cutString(Eval("名称").ToString())) + "'>" + Eval("名称") + "</a>" : Eval("名称") %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="大小" HeaderText="大小" HtmlEncode="false" />
<asp:BoundField DataField="修改时间" HeaderText="修改时间" />
<asp:TemplateField HeaderText="操作"><ItemTemplate><asp:LinkButton ID="del" runat="server" CommandName="Delete" Text="删除" OnClientClick="return confirm('确定删除吗？')" /><%# Eval("操作") %></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
新建文件夹：<asp:TextBox ID="newFloderName" runat="server" /> <asp:Button ID="Button1" runat="server" Text="新建" OnClick="Button1_Click" /><br />
上传文件：<asp:FileUpload ID="FileUpload1" runat="server" /> <asp:Button ID="Button2" runat="server" Text="上传" OnClick="Button2_Click" />
