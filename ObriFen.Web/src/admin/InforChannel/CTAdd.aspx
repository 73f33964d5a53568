<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/admin/Admin.master" Inherits="ObriFen.Web.admin.InforChannel.CTAdd" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Content" runat="server">
所属频道：<asp:DropDownList ID="ddlChannelName" runat="server" /><br />
模板类型：<asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="1">首页</asp:ListItem><asp:ListItem Value="2">列表页</asp:ListItem><asp:ListItem Value="3">详细页</asp:ListItem><asp:ListItem Value="4">单页</asp:ListItem></asp:DropDownList><br />
模板内容：<br /><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="15" Columns="80" /><br />
<asp:Button ID="submit" runat="server" Text="提交" OnClick="submit_Click" />
</asp:Content>
