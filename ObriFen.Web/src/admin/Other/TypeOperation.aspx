<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Other.TypeOperation" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<head><title>会员类型</title>
<script type="text/javascript">function typechange(){alert('修改类型号码后，该类型的会员将随之改为新号码');}</script></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
类型名称：<asp:TextBox ID="txtName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请填写类型名称" Display="Dynamic" /><br />
类型说明：<FCK:FCKeditor ID="txtTypeContent" runat="server" /><br />
类型号码：<asp:TextBox ID="txtTypeID" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtTypeID" ErrorMessage="请填写类型号码" Display="Dynamic" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtTypeID" Type="Integer" MinimumValue="1" MaximumValue="9999" ErrorMessage="请填写数字" Display="Dynamic" /><br />
权限：<asp:CheckBoxList ID="roles" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" /><br />
开放注册：<asp:RadioButtonList ID="rbtReg" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
注册后自动审核：<asp:RadioButtonList ID="rbtFalg" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
注册说明：<FCK:FCKeditor ID="txtRegDesc" runat="server" /><br />
<asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
