<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.GeRenLeft" %>
<ul>
<li><a href="/User/Person/Index.aspx">会员首页</a></li>
<li><a href="/User/Person/JianLiZhong.aspx">中文简历</a> <a href="/User/Person/JianLiEnglish.aspx">英文简历</a></li>
<li><a href="/User/Person/JianLiLeiBiao.aspx">我的简历</a></li>
<li><a href="/User/Person/SearchWork.aspx">搜索职位</a></li>
<li><a href="/User/Person/QiuZhiXin.aspx">求职信</a></li>
<li><a href="/User/Person/GeRenHuiYuan.aspx">会员信息</a></li>
<li><a href="/admin/Individual/UpdateEmail_.aspx">修改邮箱</a> <a href="/admin/Individual/UpdatePassword.aspx">修改密码</a></li>
</ul>
