<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/admin/Admin.master" Inherits="ObriFen.Web.admin.InforChannel.ChannelManage" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Content" runat="server">
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('<%= valuelist.ClientID %>').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
<table>
<tr><th></th><th>频道名称</th><th>目录</th><th>类型</th><th>状态</th><th>操作</th></tr>
<asp:Repeater ID="rptChannel" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></td><td><%# Eval("YX_Name") %></td><td><a href="../../<%# Eval("YX_DirName") %>/Index.aspx" target="_blank"><%# Eval("YX_DirName") %></a></td>
<td><%# Eval("Type").ToString() == "1" ? "单页频道" : "文章频道" %></td><td><%# Eval("IsUse").ToString() == "1" ? "使用" : "停用" %></td>
<td><a href="ChannelAnd.aspx?id=<%# Eval("YX_ID") %>">修改</a> <a href="ChannelTemplates.aspx?id=<%# Eval("YX_ID") %>">模板</a> <a href="../ModiArticle.aspx?channelID=<%# Eval("YX_ID") %>">单页内容</a>
<asp:LinkButton ID="lbUse" runat="server" CommandName="Use" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Operate_OnClick">启用/停用</asp:LinkButton>
<asp:LinkButton ID="lbDel" runat="server" CommandName="Del" CommandArgument='<%# Eval("YX_ID") + "," + Eval("YX_DirName") %>' OnClick="Operate_OnClick" OnClientClick="return confirm('确定删除吗？频道的类别、文章和目录将一并删除！')">删除</asp:LinkButton></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button1" runat="server" Text="启用" CommandArgument="IsUse=1" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button2" runat="server" Text="停用" CommandArgument="IsUse=0" OnClick="BatchOperation_OnClick" OnClientClick="return fill()" />
<asp:Button ID="Button3" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
</asp:Content>
