<%@ Page Language="C#" %>
<html><head><title>会员登录</title></head><body>
<p>登录失败：用户名或密码错误，或帐号尚未激活、未通过审核。</p>
<!-- #include virtual="/User/loginForm.inc" -->
</body></html>
