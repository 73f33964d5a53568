<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.ProfessionalForEdit" %>
专业名称：<asp:TextBox ID="TextBox1" runat="server" /><br />
课程设置：<asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="UpdatePwd" runat="server" Text="修改" OnClick="UpdatePwd_Click" />
