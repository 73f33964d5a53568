<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/admin/Admin.master" Inherits="ObriFen.Web.admin.InforChannel.ChannelAnd" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Content" runat="server">
<a href="ChannelManage.aspx">频道管理</a><br />
频道名称：<asp:TextBox ID="txtName" runat="server" /><br />
目录名称：<asp:TextBox ID="txtFolder" runat="server" /><br />
频道类型：<asp:RadioButtonList ID="rblType" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Selected="True">文章频道</asp:ListItem><asp:ListItem Value="1">单页频道</asp:ListItem></asp:RadioButtonList>
<asp:Button ID="submit" runat="server" Text="提交" OnClick="submit_Click" />
</asp:Content>
