<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.StudentInfo" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html><head><title>学员信息</title></head><body><form id="Form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="Left1" runat="server" />
<p><%= CurrentName %> 学员信息</p>
<FCK:FCKeditor ID="FCKeditor1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="修改" Visible="false" OnClick="Button2_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
