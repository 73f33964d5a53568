<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="webHead" Src="~/controls/webHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<html><head><title>首页</title></head><body>
<uc:webHead ID="webHead1" runat="server" />
<h3>会员登录</h3>
<!-- #include virtual="/User/loginForm.inc" -->
<p>会员注册：<a href="/Individual/RegionGeRen.aspx">个人会员</a> <a href="/User/Company/Reg_Enterprise.aspx">企业会员</a> <a href="/User/Organization/Inter_reg.aspx">机构会员</a></p>
<p>搜索：<a href="/User/SearchResult.aspx">职位</a> <a href="/User/SearchCompany.aspx">简历</a> <a href="/SearchAgencies.aspx?typeId=0">企业</a> <a href="/SearchAgencies.aspx?typeId=1">机构</a> <a href="/HrSearch.aspx">文章</a></p>
<p><a href="/onlineMsg.aspx">在线留言</a> <a href="/msglist.aspx">留言列表</a></p>
<uc:allBottom ID="allBottom1" runat="server" />
</body></html>
