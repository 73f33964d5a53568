<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Templates.usualLabel" %>
<html>
<head runat="server"><title>常用标签</title></head>
<body>
<form id="form1" runat="server">
<a href="Mo_Manage.aspx">模板方案管理</a>
<table>
<tr><th>标签</th><th>说明</th></tr>
<tr><td>[$WebName$]</td><td>网站名称</td></tr>
<tr><td>[$WebTitle$]</td><td>网站标题</td></tr>
<tr><td>[$WebUrl$]</td><td>网站地址</td></tr>
<tr><td>[$WebDir$]</td><td>安装目录</td></tr>
<tr><td>[$WebLogoUrl$]</td><td>网站Logo地址</td></tr>
<tr><td>[$WebCopyRight$]</td><td>版权信息</td></tr>
<tr><td>[$WebManName$]</td><td>站长名称</td></tr>
<tr><td>[$WebManEmail$]</td><td>站长邮箱</td></tr>
<tr><td>[$WebIsOpen$]</td><td>网站是否开放</td></tr>
<tr><td>[$WebCloseDes$]</td><td>网站关闭说明</td></tr>
<tr><td>[$WebCloseAndOpenMsg$]</td><td>网站关闭提示脚本</td></tr>
<tr><td>[$WebLoginOkWindow$]</td><td>会员登录信息</td></tr>
<tr><td>[$Meta_Key1$]</td><td>元数据关键字（1 为元数据编号）</td></tr>
<tr><td>[$Meta_Content1$]</td><td>元数据描述（1 为元数据编号）</td></tr>
<tr><td>{@YX_名称}</td><td>自定义标签</td></tr>
</table>
</form>
</body>
</html>
