<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Reg_Enterprise" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>企业会员注册</title>
<script type="text/javascript">
function checkVal() { if (document.getElementById('regPassword_text').value != document.getElementById('regPasswordBak_text').value) { alert('两次输入的密码不一致'); return false; } return true; }
</script></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<p>用户名：<asp:TextBox ID="regUserName_text" runat="server" /> <asp:Label ID="errMsg" runat="server" /></p>
<p>密码：<asp:TextBox ID="regPassword_text" runat="server" TextMode="Password" /></p>
<p>确认密码：<asp:TextBox ID="regPasswordBak_text" runat="server" TextMode="Password" /></p>
<p>企业名称：<asp:TextBox ID="regComName_text" runat="server" /></p>
<p><!-- #include file="area.inc" --></p>
<p>地址：<asp:TextBox ID="regAddr_text" runat="server" /></p>
<p>电话：<asp:TextBox ID="regPhone_text" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="regPhone_text" ValidationExpression="[\d\-\s]+" ErrorMessage="电话格式不正确" /></p>
<p>联系人：<asp:TextBox ID="regLinkName_text" runat="server" /></p>
<p>电子邮箱：<asp:TextBox ID="regEmail_text" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="regEmail_text" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="邮箱格式不正确" /> <asp:Label ID="emailVailDate" runat="server" /></p>
<asp:Panel ID="ValiDateQ1" runat="server" Visible="false"><p><asp:Label ID="lblQ_1" runat="server" />：<asp:TextBox ID="txtA_1" runat="server" /> <asp:Label ID="lblVQ1" runat="server" /></p></asp:Panel>
<asp:Panel ID="ValiDateQ2" runat="server" Visible="false"><p><asp:Label ID="lblQ_2" runat="server" />：<asp:TextBox ID="txtA_2" runat="server" /> <asp:Label ID="lblVQ2" runat="server" /></p></asp:Panel>
<asp:Panel ID="ValiDateQ3" runat="server" Visible="false"><p><asp:Label ID="lblQ_3" runat="server" />：<asp:TextBox ID="txtA_3" runat="server" /> <asp:Label ID="lblVQ3" runat="server" /></p></asp:Panel>
<p>验证码：<asp:TextBox ID="txtCheckCode" runat="server" /> <img src="/tools/checkcode.aspx" alt="验证码" /> <asp:Label ID="lblCheckcode" runat="server" /></p>
<asp:Button ID="regComBtn" runat="server" Text="注册" OnClick="regComBtn_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
