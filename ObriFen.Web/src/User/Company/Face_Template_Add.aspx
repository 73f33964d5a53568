<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Face_Template_Add" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>添加面试通知模板</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
标题：<asp:TextBox ID="title" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="title" ErrorMessage="请填写标题" /><br />
内容：<asp:TextBox ID="content" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="content" ErrorMessage="请填写内容" /><br />
<asp:Button ID="sendFace" runat="server" Text="添加" OnClick="AddFace_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
