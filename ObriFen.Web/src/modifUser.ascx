<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.modifUser" %>
<h3>修改管理员</h3>
用户名：<asp:TextBox ID="adminn" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="adminn" ErrorMessage="请输入用户名" /><br />
真实姓名：<asp:TextBox ID="adminRealName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="adminRealName" ErrorMessage="请输入真实姓名" /><br />
性别：<asp:RadioButtonList ID="adminSex" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">男</asp:ListItem><asp:ListItem Value="0">女</asp:ListItem></asp:RadioButtonList><br />
密码：<asp:TextBox ID="adminPassword" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="adminPassword" ErrorMessage="请输入密码" /><br />
确认密码：<asp:TextBox ID="adminPasswordAgain" runat="server" TextMode="Password" /><asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="adminPasswordAgain" ControlToCompare="adminPassword" ErrorMessage="两次输入的密码不一致" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="adminPasswordAgain" ErrorMessage="请再次输入密码" /><br />
<asp:Button ID="adminAdd" runat="server" Text="修改" OnClick="adminAdd_Click" />
