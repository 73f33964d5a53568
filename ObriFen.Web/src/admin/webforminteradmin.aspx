<%@ Page Language="C#" %>
<html><head><title>机构会员</title></head><body><a href="WebFormOtherInsite.aspx?userType=1">返回机构会员管理</a></body></html>
