<%@ Page Language="C#" %>
<html><head><title>企业未通过审核</title></head><body>
<p>您的企业资料尚未通过审核，审核通过后才能使用企业会员功能。</p>
<p><a href="Com_Info.aspx">完善企业资料</a></p>
</body></html>
