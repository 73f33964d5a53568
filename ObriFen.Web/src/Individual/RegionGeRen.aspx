<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.Individual.RegionGeRen" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>个人会员注册</title>
<script type="text/javascript">
function checkVal() { if (document.getElementById('TextBox3').value != document.getElementById('TextBox4').value) { alert('两次输入的密码不一致'); return false; } return true; }
</script></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<p>电子邮箱：<asp:TextBox ID="TextBox1" runat="server" /> <asp:Label ID="emailVailDate" runat="server" /></p>
<p>用户名：<asp:TextBox ID="TextBox2" runat="server" /> <asp:Label ID="msg" runat="server" /></p>
<p>密码：<asp:TextBox ID="TextBox3" runat="server" TextMode="Password" /></p>
<p>确认密码：<asp:TextBox ID="TextBox4" runat="server" TextMode="Password" /></p>
<asp:Panel ID="ValiDateQ1" runat="server" Visible="false"><p><asp:Label ID="lblQ_1" runat="server" />：<asp:TextBox ID="txtA_1" runat="server" /> <asp:Label ID="lblVQ1" runat="server" /></p></asp:Panel>
<asp:Panel ID="ValiDateQ2" runat="server" Visible="false"><p><asp:Label ID="lblQ_2" runat="server" />：<asp:TextBox ID="txtA_2" runat="server" /> <asp:Label ID="lblVQ2" runat="server" /></p></asp:Panel>
<asp:Panel ID="ValiDateQ3" runat="server" Visible="false"><p><asp:Label ID="lblQ_3" runat="server" />：<asp:TextBox ID="txtA_3" runat="server" /> <asp:Label ID="lblVQ3" runat="server" /></p></asp:Panel>
<p>验证码：<asp:TextBox ID="txtCheckCode" runat="server" /> <img src="/tools/checkcode.aspx" alt="验证码" /> <asp:Label ID="lblCheckcode" runat="server" /></p>
<p><asp:CheckBox ID="CheckBox1" runat="server" Text="接收招聘信息邮件" /></p>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="注册" OnClick="ImageButton1_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
