<%@ Page Language="C#" %>
<html><head><title>机构会员登录</title></head><body>
<form method="post" action="/User/Login.aspx">
<p>用户名：<input type="text" name="txtUserName" /></p>
<p>密码：<input type="password" name="txtPwd" /></p>
<input type="hidden" name="type" value="3" />
<input type="submit" value="登录" /> <a href="Inter_reg.aspx">注册</a>
</form></body></html>
