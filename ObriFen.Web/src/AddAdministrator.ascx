<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.AddAdministrator" %>
<script type="text/javascript">
function RecServer(result, context) {
    document.getElementById('nameMsg').innerHTML = result == 'ok' ? '该用户名可以使用' : '该用户名已存在';
    document.getElementById('<%= adminAdd.ClientID %>').disabled = result != 'ok';
}
</script>
<h3>添加管理员</h3>
用户名：<input type="text" name="adminName" id="adminName" onblur="CallServer(this.value,'')" /><span id="nameMsg"></span><br />
真实姓名：<asp:TextBox ID="adminRealName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="adminRealName" ErrorMessage="请输入真实姓名" /><br />
性别：<asp:RadioButtonList ID="adminSex" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True">男</asp:ListItem><asp:ListItem Value="0">女</asp:ListItem></asp:RadioButtonList><br />
密码：<asp:TextBox ID="adminPassword" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="adminPassword" ErrorMessage="请输入密码" /><br />
确认密码：<asp:TextBox ID="adminPasswordAgain" runat="server" TextMode="Password" /><asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="adminPasswordAgain" ControlToCompare="adminPassword" ErrorMessage="两次输入的密码不一致" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="adminPasswordAgain" ErrorMessage="请再次输入密码" /><br />
多人登录：<asp:RadioButtonList ID="adminLogin" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">允许</asp:ListItem><asp:ListItem Value="0" Selected="True">不允许</asp:ListItem></asp:RadioButtonList><br />
<asp:Button ID="adminAdd" runat="server" Text="添加" OnClick="adminAdd_Click" />
<h3>管理员列表</h3>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="ID" OnRowDeleting="GridView1_RowDeleting">
<Columns>
<asp:BoundField DataField="username" HeaderText="用户名" />
<asp:BoundField DataField="realName" HeaderText="真实姓名" />
<asp:TemplateField HeaderText="多人登录"><ItemTemplate><%# GetJJ((bool)Eval("IsManyUserLogin")) %></ItemTemplate></asp:TemplateField>
<asp:HyperLinkField Text="修改" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="~/admin/Admin_Modify.aspx?client_user_id={0}" />
<asp:HyperLinkField Text="权限" DataNavigateUrlFields="ID,username" DataNavigateUrlFormatString="~/admin/roleList.aspx?uid={0}&amp;uname={1}" />
<asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
</Columns>
</asp:GridView>
