<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.ChannelMange" %>
<asp:Label ID="notice" runat="server" Visible="false" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="id" OnRowDeleting="GridView1_RowDeleting" OnSelectedIndexChanged="GridView1_SelectedIndexChanged" OnRowCommand="GridView1_RowCommand" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:BoundField DataField="channelName" HeaderText="频道名称" />
<asp:BoundField DataField="channelDir" HeaderText="目录" />
<asp:TemplateField HeaderText="类型"><ItemTemplate><%# ChannelType((int)Eval("channelType")) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="状态"><ItemTemplate><%# TemplateConter((bool)Eval("isOpen")) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="模板"><ItemTemplate><%# ShowTempleateStr((string)Eval("linkUrl"), (int)Eval("channelType"), (string)Eval("channelDefTemp"), (string)Eval("channelLstTemp"), (string)Eval("channelCntTemp")) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="操作"><ItemTemplate><a href="<%# WebUrlPath((string)Eval("channelDir")) %>" target="_blank">浏览</a> <a href="Edit_Channel.aspx?channelID=<%# Eval("id") %>">修改</a>
<asp:LinkButton ID="del" runat="server" CommandName="Delete" Text="删除" OnClientClick="return confirm('确定删除吗？')" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
