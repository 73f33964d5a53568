<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ModiCurriculaP" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head id="Head1" runat="server"><title>修改课程</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
所属专业编号：<asp:TextBox ID="kckind" runat="server" /><br />
课程名称：<asp:TextBox ID="kcName" runat="server" /><asp:RequiredFieldValidator ID="dd" runat="server" ControlToValidate="kcName" ErrorMessage="请填写课程名称" Display="Dynamic" /><br />
价格：<asp:TextBox ID="kcPrice" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="kcPrice" ErrorMessage="请填写价格" Display="Dynamic" /><br />
课程介绍：<asp:TextBox ID="kcDes" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="kcDes" ErrorMessage="请填写课程介绍" Display="Dynamic" /><br />
添加时间：<asp:TextBox ID="kcDate" runat="server" /> <asp:CheckBox ID="status" runat="server" Text="审核" /><br />
<asp:Button ID="UpdatePwd" runat="server" Text="修改" OnClick="UpdatePwd_Click" />
</form>
</body>
</html>
