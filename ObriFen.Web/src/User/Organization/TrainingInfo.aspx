<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.TrainingInfo" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html><head><title>添加培训信息</title></head><body><form id="Form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="Left1" runat="server" />
<p>标题：<asp:TextBox ID="title" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="title" ErrorMessage="请填写标题" /></p>
<p>内容：<FCK:FCKeditor ID="FCKeditor1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="FCKeditor1" ErrorMessage="请填写内容" /></p>
<p>日期：<asp:TextBox ID="sxdate" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="sxdate" ErrorMessage="请填写日期" /></p>
<p><asp:CheckBox ID="isflag" runat="server" Text="发布" Checked="true" /></p>
<asp:Button ID="addBtn" runat="server" Text="添加" OnClick="addBtn_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
