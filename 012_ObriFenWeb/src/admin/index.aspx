<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web_admin_index" %>
<html>
<head id="Head1" runat="server"><title>后台管理系统</title></head>
<body>
<form id="form1" runat="server">
<div>
<a href="ObriFen/admin/system_Config.aspx" target="rightframe">网站配置</a> |
<a href="Admin_Add.aspx" target="rightframe">管理员</a> |
<a href="adminChangePwd.aspx" target="rightframe">修改密码</a> |
<a href="LoginLog.aspx" target="rightframe">登录日志</a> |
<a href="BackUpDB.aspx" target="rightframe">数据库备份</a> |
<a href="Area_Manage.aspx" target="rightframe">地区</a> |
<a href="Trade_Info.aspx" target="rightframe">行业</a> |
<a href="ComManage.aspx" target="rightframe">企业会员</a> |
<a href="GeRenHuiYanManage.aspx" target="rightframe">个人会员</a> |
<a href="Other/TypeManage.aspx" target="rightframe">会员类型</a> |
<a href="InforChannel/ChannelManage.aspx" target="rightframe">信息频道</a> |
<a href="Templates/Mo_Manage.aspx" target="rightframe">模板方案</a> |
<asp:LinkButton ID="exit" runat="server" OnClick="exit_Click">退出</asp:LinkButton>
</div>
<ul><asp:Literal ID="lbluser" runat="server" /></ul>
<%= channelMenu %>
<iframe name="rightframe" src="about:blank" width="100%" height="600"></iframe>
</form>
</body>
</html>
