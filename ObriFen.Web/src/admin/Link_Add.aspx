<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Link_Add" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>添加友情链接</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<input type="checkbox" id="linktype_cb" runat="server" />图片链接<br />
网站名称：<asp:TextBox ID="webname_text" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="webname_text" ErrorMessage="请输入网站名称" /><br />
网址：<asp:TextBox ID="url_text" runat="server" Text="http://" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="url_text" ErrorMessage="请输入网址" /><br />
Logo地址：<asp:TextBox ID="logo_text" runat="server" /><br />
站长：<asp:TextBox ID="webman_text" runat="server" /><br />
排序：<asp:TextBox ID="order_text" runat="server" Text="0" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="order_text" ErrorMessage="请输入排序" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="order_text" ValidationExpression="\d+" ErrorMessage="排序只能是数字" /><br />
<asp:Button ID="add_btn" runat="server" Text="添加" OnClick="add_btn_Click" />
<a href="Link.aspx">返回</a>
</form>
</body>
</html>
