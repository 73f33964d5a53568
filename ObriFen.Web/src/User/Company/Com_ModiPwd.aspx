<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Com_ModiPwd" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>修改密码</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<script type="text/javascript">
function checkVal() { var a = document.getElementById('newPwd_text').value, b = document.getElementById('newPwdBak_text').value;
if (a == '' || a != b) { alert('两次输入的新密码不一致！'); return false; } return true; }
</script>
<asp:Label ID="msg" runat="server" /><br />
用户名：<asp:Label ID="userName_text" runat="server" /><br />
新密码：<input type="password" id="newPwd_text" runat="server" /><br />
确认新密码：<input type="password" id="newPwdBak_text" runat="server" /><br />
<asp:Button ID="editPwdBtn" runat="server" Text="修改密码" OnClick="editPwdBtn_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
