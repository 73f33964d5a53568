<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.WebFormEditMemInfo" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>修改机构资料</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
机构名称：<%= CurrentName %><br />
所在地区：<select name="prov" id="prov" onchange="cityName(this.value,0,'city')"><option value="0">请选择省份</option></select><select name="city" id="city"><option value="0">请选择城市</option></select><input type="hidden" id="provBak" runat="server" /><input type="hidden" id="cityBak" runat="server" /><br />
地址：<asp:TextBox ID="txtAddress" runat="server" /> 邮编：<asp:TextBox ID="txtzip" runat="server" /><br />
电话：<asp:TextBox ID="txtTel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtTel" ErrorMessage="请填写电话" Display="Dynamic" /> 联系人：<asp:TextBox ID="txtlinkman" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtlinkman" ErrorMessage="请填写联系人" Display="Dynamic" /><br />
电子邮箱：<asp:TextBox ID="txtEmial" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmial" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="邮箱格式不正确" Display="Dynamic" /><br />
简介：<asp:TextBox ID="txtDes" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtDes" ErrorMessage="请填写简介" Display="Dynamic" /><br />
传真：<asp:TextBox ID="txtFax" runat="server" /> 网址：<asp:TextBox ID="txtSite" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtSite" ValidationExpression="http(s)?://\S+" ErrorMessage="网址格式不正确" Display="Dynamic" /><br />
标志：<asp:TextBox ID="txtLogo" runat="server" /><asp:FileUpload ID="fldImg" runat="server" /><asp:Button ID="btnUpLoad" runat="server" Text="上传" CausesValidation="false" OnClick="btnUpLoad_Click" /><br />
状态：<asp:RadioButtonList ID="rbtFalg" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="0">未审核</asp:ListItem><asp:ListItem Value="1">已审核</asp:ListItem><asp:ListItem Value="2">邮箱未验证</asp:ListItem></asp:RadioButtonList><br />
<asp:Button ID="btnUpdate" runat="server" Text="修改" OnClick="btnUpdate_Click" />
<script type="text/javascript" src="/arearJs/Area.js"></script>
<script type="text/javascript" src="/arearJs/Picker.js"></script>
<script type="text/javascript">window.addEventListener('load', function () { pickArea('prov', 'city'); });</script>
</form>
</body>
</html>
