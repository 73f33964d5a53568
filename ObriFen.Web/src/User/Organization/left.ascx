<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.left" %>
<ul>
<li><a href="Admin_Index.aspx">机构首页</a></li>
<li><a href="WebFormAdminPwd.aspx">修改密码</a></li>
<li><a href="JobManager.aspx">职位管理</a></li>
<li><a href="JianLiZhong.aspx">添加人才简历</a> <a href="JianLiLeiBiao.aspx">人才简历管理</a></li>
<li><a href="AddProfessional.aspx">添加专业</a> <a href="WebFormProM.aspx">专业管理</a></li>
<li><a href="Curricula.aspx">添加课程</a> <a href="CurriculaManage.aspx">课程管理</a></li>
<li><a href="TrainingInfo.aspx">添加培训信息</a> <a href="TrainingInfo_Manage.aspx">培训信息管理</a></li>
<li><a href="AddNews.aspx">发布新闻</a> <a href="CenterNews.aspx">新闻管理</a></li>
<li><a href="StudentInfo.aspx">学员信息</a></li>
<li><asp:LinkButton ID="exitgo" runat="server" OnClick="exitgo_Click">退出</asp:LinkButton></li>
</ul>
