<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.ComLeft" %>
<ul>
<li><a href="index.aspx">企业首页</a></li>
<li><a href="Com_Info.aspx">企业资料</a></li>
<li><a href="Com_ModiPwd.aspx">修改密码</a></li>
<li><a href="publishJob.aspx">发布职位</a></li>
<li><a href="Job_Manage.aspx?type=Fno">职位管理</a></li>
<li><a href="Job_Recycle.aspx">职位回收站</a></li>
<li><a href="Job_Template.aspx">添加职位模板</a> <a href="Job_Template_Manage.aspx">职位模板</a></li>
<li><a href="JLManage.aspx">收到的简历</a> <a href="JL_Recycle.aspx">简历回收站</a></li>
<li><a href="Search.aspx">搜索人才</a> <a href="JLShouC.aspx">收藏的简历</a></li>
<li><a href="Face_Template.aspx">面试通知模板</a> <a href="ComFace_Manage.aspx">面试管理</a></li>
<li><a href="PublishNews.aspx">发布新闻</a> <a href="ManageNews.aspx">新闻管理</a></li>
<li><a href="Job_Reports.aspx">职位统计</a></li>
<li><asp:LinkButton ID="exitBtn" runat="server" OnClick="exitBtn_Click">退出</asp:LinkButton></li>
</ul>
