<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web_admin_index" %>
<html>
<head id="Head1" runat="server"><title>后台管理系统</title></head>
<body>
<form id="form1" runat="server">
<div>
<a href="../ObriFen/admin/system_Config.aspx" target="rightframe">网站配置</a> |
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
<br /><a href="ComJobManage.aspx" target="rightframe">企业职位</a> |
<a href="ComJLManage.aspx" target="rightframe">应聘简历</a> |
<a href="ComFaceManage.aspx" target="rightframe">面试通知</a> |
<a href="InvitationInterview.aspx" target="rightframe">面试邀请</a> |
<a href="GeRenMange/JianliGuanLi.aspx" target="rightframe">个人简历</a> |
<a href="ComNews_Manage.aspx" target="rightframe">新闻</a> |
<a href="Com_New.aspx" target="rightframe">新闻批量删除</a> |
<a href="CenterComNews_Manage.aspx" target="rightframe">中心新闻</a> |
<a href="GXComNews_Manage.aspx" target="rightframe">高校新闻</a> |
<a href="SXComNews_Manage.aspx" target="rightframe">实训新闻</a> |
<a href="TrainNews_Manage.aspx" target="rightframe">培训新闻</a> |
<a href="EmploymentMangent.aspx" target="rightframe">机构人才</a> |
<a href="InterJobManager.aspx" target="rightframe">机构职位</a> |
<a href="ZYManage.aspx" target="rightframe">专业</a> |
<a href="ZYManageP.aspx" target="rightframe">培训专业</a> |
<a href="ProfessionalForEdit.aspx" target="rightframe">专业修改</a> |
<a href="CurriculaManage.aspx" target="rightframe">课程</a> |
<a href="CurriculaManageP.aspx" target="rightframe">培训机构课程</a> |
<a href="ProfessionalAdmin.aspx" target="rightframe">培训信息</a> |
<a href="AdminStudentInfo.aspx" target="rightframe">学员信息</a> |
<a href="CourseAdmin.aspx" target="rightframe">培训课程</a>
<br /><a href="Link.aspx" target="rightframe">友情链接</a> |
<a href="Notice_Manage.aspx" target="rightframe">公告</a> |
<a href="ScollManage.aspx" target="rightframe">滚动图片新闻</a> |
<a href="InitializationDB.aspx" target="rightframe">初始化数据</a> |
<a href="EnvironmentDetect.aspx" target="rightframe">环境检测</a>
</div>
<ul><asp:Literal ID="lbluser" runat="server" /></ul>
<%= channelMenu %>
<iframe name="rightframe" src="about:blank" width="100%" height="600"></iframe>
</form>
</body>
</html>
