<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.AddNews" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html><head><title>发布新闻</title></head><body><form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="left1" runat="server" />
<p>标题：<asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="dd" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写标题" /></p>
<p>作者：<asp:TextBox ID="TextBox3" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox3" ErrorMessage="请填写作者" /></p>
<p>关键字：<asp:TextBox ID="TextBox2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="请填写关键字" /></p>
<p>内容：<FCK:FCKeditor ID="FCKeditor1" runat="server" /></p>
<p>发布时间：<asp:TextBox ID="TextBox4" runat="server" /></p>
<p>浏览次数：<asp:TextBox ID="TextBox5" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBox5" ValidationExpression="\d+" ErrorMessage="请填写数字" /></p>
<p><asp:CheckBox ID="CheckBox1" runat="server" Text="置顶" /> <asp:CheckBox ID="CheckBox2" runat="server" Text="推荐" /> <asp:CheckBox ID="CheckBox3" runat="server" Text="审核" /></p>
<asp:Button ID="UpdatePwd" runat="server" Text="发布" OnClick="UpdatePwd_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
