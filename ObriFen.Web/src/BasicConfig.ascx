<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.BasicConfig" %>
<h3>网站基本配置</h3>
<asp:Label ID="notice" runat="server" Visible="false" /><br />
网站名称：<asp:TextBox ID="WebName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="WebName" ErrorMessage="必填" /><br />
网站标题：<asp:TextBox ID="WebTitle" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="WebTitle" ErrorMessage="必填" /><br />
网站地址：<asp:TextBox ID="WebAddress" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="WebAddress" ErrorMessage="必填" /><br />
安装目录：<asp:TextBox ID="WebInstallDir" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="WebInstallDir" ErrorMessage="必填" /><br />
Logo地址：<asp:TextBox ID="WebLogoAddress" runat="server" /><asp:Label ID="fileUrl" runat="server" /> <asp:FileUpload ID="FileUpload1" runat="server" /><br />
Banner地址：<asp:TextBox ID="WebBannerAddress" runat="server" /><asp:Label ID="Label1" runat="server" /> <asp:FileUpload ID="FileUpload3" runat="server" /><br />
站长姓名：<asp:TextBox ID="WebAdminName" runat="server" /><br />
站长信箱：<asp:TextBox ID="WebAdminEmail" runat="server" /><br />
版权信息：<asp:TextBox ID="WebCopyRight" runat="server" TextMode="MultiLine" /><br />
网站状态：<asp:RadioButtonList ID="webOpen" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">开放</asp:ListItem><asp:ListItem Value="0">关闭</asp:ListItem><asp:ListItem Value="2">显示公告</asp:ListItem></asp:RadioButtonList><br />
关闭说明：<asp:TextBox ID="WebCloseDes" runat="server" TextMode="MultiLine" /><br />
过滤字符：<asp:TextBox ID="WebFilterDirtoy" runat="server" /><br />
<h3>Meta标签</h3>
Meta名称：<asp:TextBox ID="txtMetaName" runat="server" /><asp:Button ID="btnMetaAdd" runat="server" Text="添加Meta" CausesValidation="false" OnClick="btnMetaAdd_Click" /><br />
<table>
<tr><th>编号</th><th>名称</th><th>标签</th><th>关键字</th><th>内容</th><th>操作</th></tr>
<asp:Repeater ID="rptMeta" runat="server"><ItemTemplate>
<tr><td><asp:Label ID="lblID" runat="server" Text='<%# Eval("YX_ID") %>' /></td><td><asp:Label ID="txtMetaName" runat="server" Text='<%# Eval("YX_Name") %>' /></td><td><asp:TextBox ID="txtMetaTag" runat="server" Text='<%# Eval("YX_TagName") %>' /></td><td><asp:TextBox ID="txtMetaKey" runat="server" Text='<%# Eval("YX_Key") %>' /></td><td><asp:TextBox ID="txtMetaContent" runat="server" Text='<%# Eval("YX_Des") %>' /></td><td><asp:Button ID="btnDel" runat="server" Text="删除" CausesValidation="false" CommandArgument='<%# Eval("YX_ID") %>' OnClick="Btn_OnClick" OnClientClick="return confirm('确定删除吗？');" /></td></tr>
</ItemTemplate></asp:Repeater>
</table>
网站描述：<asp:TextBox ID="WebMeta" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="WebMeta" ErrorMessage="必填" /><br />
网站关键字：<asp:TextBox ID="WebMeataKey" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="WebMeataKey" ErrorMessage="必填" /><br />
<h3>注册设置</h3>
允许注册：<asp:RadioButtonList ID="rbtIs_Reg" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
邮件验证：<asp:RadioButtonList ID="rbtIs_EmailValidate" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
注册后直接通过：<asp:RadioButtonList ID="rbtIs_Flag" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
一个邮箱只能注册一次：<asp:RadioButtonList ID="rbtIs_EmailOneByOne" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="0">是</asp:ListItem><asp:ListItem Value="1">否</asp:ListItem></asp:RadioButtonList><br />
验证码：<asp:RadioButtonList ID="rbtIs_ValidateImg" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
验证问题：<asp:RadioButtonList ID="rbtIs_ValidateQ" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList><br />
问题一：<asp:TextBox ID="txtQ_1" runat="server" /> 答案一：<asp:TextBox ID="txtA_1" runat="server" /><br />
问题二：<asp:TextBox ID="txtQ_2" runat="server" /> 答案二：<asp:TextBox ID="txtA_2" runat="server" /><br />
问题三：<asp:TextBox ID="txtQ_3" runat="server" /> 答案三：<asp:TextBox ID="txtA_3" runat="server" /><br />
用户名最短：<asp:TextBox ID="txtUserNameShort" runat="server" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtUserNameShort" Type="Integer" MinimumValue="1" MaximumValue="50" ErrorMessage="请输入1-50的数字" /><br />
用户名最长：<asp:TextBox ID="txtUserNameLength" runat="server" /><asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txtUserNameLength" Type="Integer" MinimumValue="1" MaximumValue="50" ErrorMessage="请输入1-50的数字" /><br />
禁止注册的用户名：<asp:TextBox ID="txtNo_Reg_UserName" runat="server" />（用 | 分隔）<br />
<h3>邮件设置</h3>
SMTP密码：<asp:TextBox ID="WebAdminPassword" runat="server" /><br />
SMTP用户名：<asp:TextBox ID="WebAdminEmailName" runat="server" /><br />
SMTP服务器：<asp:TextBox ID="WebEamilServer" runat="server" /><br />
SMTP端口：<asp:TextBox ID="WebEmailPort" runat="server" /><br />
<asp:Button ID="btnSaveInfo" runat="server" Text="保存设置" OnClick="btnSaveInfo_Click" />
