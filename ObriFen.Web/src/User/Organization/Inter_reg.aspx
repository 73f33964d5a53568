<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.Inter_reg" %>
<html><head><title>机构会员注册</title></head><body>
<form id="form1" runat="server">
<p>会员类型：<select name="regType"><option value="1">就业中心</option><option value="2">高等院校</option><option value="3">实训基地</option><option value="0">培训机构</option></select></p>
<p>用户名：<input type="text" name="txtUserName" /> <asp:Label ID="errMsg" runat="server" /></p>
<p>密码：<input type="password" name="txtPassword" /></p>
<p>机构名称：<input type="text" name="txtMem_Name" /></p>
<p><!-- #include file="../Company/area.inc" --></p>
<p>地址：<input type="text" name="txtAddress" /></p>
<p>电话：<input type="text" name="txtPhone" /></p>
<p>联系人：<input type="text" name="txtLinkManName" /></p>
<p>电子邮箱：<input type="text" name="txtEmail" /> <asp:Label ID="emailVailDate" runat="server" /></p>
<asp:Panel ID="ValiDateQ1" runat="server" Visible="false"><p><asp:Label ID="lblQ_1" runat="server" />：<asp:TextBox ID="txtA_1" runat="server" /> <asp:Label ID="lblVQ1" runat="server" /></p></asp:Panel>
<asp:Panel ID="ValiDateQ2" runat="server" Visible="false"><p><asp:Label ID="lblQ_2" runat="server" />：<asp:TextBox ID="txtA_2" runat="server" /> <asp:Label ID="lblVQ2" runat="server" /></p></asp:Panel>
<asp:Panel ID="ValiDateQ3" runat="server" Visible="false"><p><asp:Label ID="lblQ_3" runat="server" />：<asp:TextBox ID="txtA_3" runat="server" /> <asp:Label ID="lblVQ3" runat="server" /></p></asp:Panel>
<p>验证码：<asp:TextBox ID="txtCheckCode" runat="server" /> <img src="/tools/checkcode.aspx" alt="验证码" /> <asp:Label ID="lblCheckcode" runat="server" /></p>
<asp:Button ID="add" runat="server" Text="注册" OnClick="add_Click" />
</form>
</body></html>
