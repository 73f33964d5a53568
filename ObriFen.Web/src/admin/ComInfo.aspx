<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ComInfo" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>企业资料</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
企业名称：<asp:Label ID="comName_label" runat="server" /><br />
所在地区：<select name="prov" id="prov" onchange="cityName(this.value,0,'city')"><option value="0">请选择省份</option></select><select name="city" id="city"><option value="0">请选择城市</option></select><input type="hidden" id="provBak" runat="server" /><input type="hidden" id="cityBak" runat="server" /><br />
地址：<input type="text" id="addr_text" runat="server" /><br />
邮编：<input type="text" id="post_text" runat="server" /><br />
电话：<input type="text" id="phone_text" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="phone_text" ErrorMessage="请填写电话" Display="Dynamic" /><br />
联系人：<input type="text" id="linkName_text" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="linkName_text" ErrorMessage="请填写联系人" Display="Dynamic" /><asp:RadioButtonList ID="sex_radio" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">先生</asp:ListItem><asp:ListItem Value="0">女士</asp:ListItem></asp:RadioButtonList><br />
企业性质：<select id="kind_select" runat="server"><option value="">请选择</option><option>国有企业</option><option>民营企业</option><option>外资企业</option><option>合资企业</option><option>其他</option></select><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="kind_select" ErrorMessage="请选择企业性质" Display="Dynamic" /><br />
企业规模：<select id="scope_select" runat="server"><option value="">请选择</option><option>50人以下</option><option>50-200人</option><option>200-500人</option><option>500人以上</option></select><br />
所属行业：<select name="tradeClass" id="tradeClass" onchange="tradeSecFun(this.value,0)"><option value="0">请选择行业</option></select><select name="tradeClassSec" id="tradeClassSec"><option value="0">请选择职业类别</option></select><input type="hidden" id="tradeClassBak" runat="server" /><input type="hidden" id="tradeClassSecBak" runat="server" /><br />
传真：<input type="text" id="fax_text" runat="server" /><br />
网址：<input type="text" id="url_text" runat="server" /><br />
企业简介：<asp:TextBox ID="des_text" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="des_text" ErrorMessage="请填写企业简介" Display="Dynamic" /><br />
企业标志：<asp:FileUpload ID="picUpload" runat="server" /><input type="hidden" id="logo_text" runat="server" /><br />
自动回复标题：<input type="text" id="emailTitle_text" runat="server" /><br />
接收邮箱：<input type="text" id="email_text" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="email_text" ErrorMessage="请填写邮箱" Display="Dynamic" /><br />
自动回复内容：<asp:TextBox ID="emailContent_text" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="editBtn" runat="server" Text="修改" OnClick="editBtn_Click" />
<script type="text/javascript" src="/arearJs/Area.js"></script>
<script type="text/javascript" src="/arearJs/TradeClass.js"></script>
<script type="text/javascript" src="/arearJs/Picker.js"></script>
<script type="text/javascript">window.addEventListener('load', function () { pickArea('prov', 'city'); pickTrade(); });</script>
</form>
</body>
</html>
