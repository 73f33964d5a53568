<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Individual.UpdatePassword" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="GeRenLeft" Src="~/User/Person/GeRenLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="TuiChu" Src="~/User/Person/TuiChu.ascx" %>
<!DOCTYPE html>
<html>
<head><title>修改密码</title></head>
<body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:GeRenLeft ID="GeRenLeft1" runat="server" />
<uc:TuiChu ID="TuiChu1" runat="server" />
<h3>修改密码</h3>
<asp:Label ID="Label1" runat="server" /><br />
原密码：<asp:TextBox ID="TextBox1" runat="server" TextMode="Password" /><br />
新密码：<asp:TextBox ID="TextBox2" runat="server" TextMode="Password" /><br />
确认新密码：<asp:TextBox ID="TextBox3" runat="server" TextMode="Password" /><br />
<asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" OnClientClick="if(document.getElementById('TextBox2').value!=document.getElementById('TextBox3').value){alert('两次输入的新密码不一致');return false;}" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body>
</html>
