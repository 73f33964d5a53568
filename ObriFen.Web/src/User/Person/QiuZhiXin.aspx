<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.QiuZhiXin" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="GeRenLeft" Src="~/User/Person/GeRenLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="TuiChu" Src="~/User/Person/TuiChu.ascx" %>
<!DOCTYPE html>
<html>
<head><title>求职信</title></head>
<body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:GeRenLeft ID="GeRenLeft1" runat="server" />
<uc:TuiChu ID="TuiChu1" runat="server" />
<h3>我的求职信</h3>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="TX_Title" HeaderText="标题" />
<asp:BoundField DataField="YX_AddTime" HeaderText="时间" DataFormatString="{0:yyyy-MM-dd}" />
<asp:HyperLinkField Text="修改" DataNavigateUrlFields="YX_ID" DataNavigateUrlFormatString="UpQiuZhiXin.aspx?YX_ID={0}" />
</Columns>
</asp:GridView>
<h4>添加求职信</h4>
标题：<asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写标题" /><br />
内容：<asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="请填写内容" /><br />
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body>
</html>
