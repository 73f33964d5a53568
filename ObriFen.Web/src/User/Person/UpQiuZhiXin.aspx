<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.UpQiuZhiXin" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="GeRenLeft" Src="~/User/Person/GeRenLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="TuiChu" Src="~/User/Person/TuiChu.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>修改求职信</title></head>
<body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:GeRenLeft ID="GeRenLeft1" runat="server" />
<uc:TuiChu ID="TuiChu1" runat="server" />
<h3>修改求职信</h3>
标题：<asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写标题" /><br />
内容：<asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="请填写内容" /><br />
<asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /> <a href="QiuZhiXin.aspx">返回</a>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body>
</html>
