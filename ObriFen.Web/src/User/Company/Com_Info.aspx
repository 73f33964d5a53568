<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Com_Info" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>企业资料</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
企业名称：<asp:Label ID="comName_label" runat="server" /><br />
<!-- #include file="area.inc" -->
<input type="hidden" id="provBak" runat="server" /><input type="hidden" id="cityBak" runat="server" />
详细地址：<input type="text" id="addr_text" runat="server" /><br />
邮编：<input type="text" id="post_text" runat="server" /><br />
联系电话：<input type="text" id="phone_text" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="phone_text" ErrorMessage="请填写联系电话" /><br />
联系人：<input type="text" id="linkName_text" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="linkName_text" ErrorMessage="请填写联系人" />
<asp:RadioButtonList ID="sex_radio" runat="server"><asp:ListItem Value="1">先生</asp:ListItem><asp:ListItem Value="0">女士</asp:ListItem></asp:RadioButtonList>
企业简介：<asp:TextBox ID="des_text" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="des_text" ErrorMessage="请填写企业简介" /><br />
企业标志：<input type="hidden" id="logo_text" runat="server" /><asp:FileUpload ID="picUpload" runat="server" /><br />
企业性质：<select id="kind_select" runat="server"><option value="">请选择</option><option>国有企业</option><option>私营企业</option><option>外资企业</option><option>合资企业</option><option>事业单位</option><option>其他</option></select><br />
企业规模：<select id="scope_select" runat="server"><option value="">请选择</option><option>1-49人</option><option>50-99人</option><option>100-499人</option><option>500-999人</option><option>1000人以上</option></select><br />
传真：<input type="text" id="fax_text" runat="server" /><br />
网址：<input type="text" id="url_text" runat="server" /><br />
<input type="hidden" id="tradeClassBak" runat="server" /><input type="hidden" id="tradeClassSecBak" runat="server" />
<!-- #include file="trade.inc" -->
自动回复邮件标题：<input type="text" id="emailTitle_text" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="emailTitle_text" ErrorMessage="请填写邮件标题" /><br />
接收简历邮箱：<input type="text" id="email_text" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="email_text" ErrorMessage="请填写邮箱" /><br />
自动回复邮件内容：<asp:TextBox ID="emailContent_text" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="emailContent_text" ErrorMessage="请填写邮件内容" /><br />
<asp:ValidationSummary ID="ValidationSummary1" runat="server" />
<asp:Button ID="editBtn" runat="server" Text="保存" OnClick="editBtn_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
