<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/admin/Admin.master" Inherits="ObriFen.Web.admin.InforChannel.ChannelTemplates" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Content" runat="server">
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('<%= valuelist.ClientID %>').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
<table>
<tr><th></th><th>编号</th><th>类型</th><th>状态</th><th>操作</th></tr>
<asp:Repeater ID="rptChannelT" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></td><td><%# Eval("YX_ID") %></td><td><%# TypeName(Eval("type").ToString()) %></td><td><%# Eval("IsUse").ToString() == "1" ? "使用中" : "未使用" %></td>
<td><a href="CTAdd.aspx?id=<%# Eval("YX_ID") %>">修改</a>
<asp:LinkButton ID="lbUse" runat="server" CommandName="Use" CommandArgument='<%# Eval("YX_ID") + "," + Eval("type") %>' OnClick="Operate_OnClick">设为使用</asp:LinkButton>
<asp:LinkButton ID="lbDel" runat="server" CommandName="Del" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operate_OnClick" OnClientClick="return confirm('确定删除吗？')">删除</asp:LinkButton></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</asp:Content>
