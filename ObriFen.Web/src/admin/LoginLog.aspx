<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.LoginLog" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>登录日志</title>
<script type="text/javascript">
function getIds() {
    var ids = [], cbs = document.getElementsByName('logId');
    for (var i = 0; i < cbs.length; i++) if (cbs[i].checked) ids.push(cbs[i].value);
    document.getElementById('valuelist').value = ids.join(',');
    return ids.length > 0 && confirm('确定删除选中的日志吗？');
}
</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<table>
<tr><th></th><th>用户名</th><th>登录IP</th><th>登录时间</th><th>结果</th><th>密码</th><th>操作</th></tr>
<asp:Repeater ID="jobList" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="logId" value="<%# Eval("ID") %>" /></td><td><%# Eval("userName") %></td><td><%# Eval("loginIP") %></td><td><%# Eval("loginInTime") %></td><td><%# Eval("loginResult") %></td><td><%# Eval("tryPWD") %></td><td><a href="LoginLog.aspx?ID=<%# Eval("ID") %>" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<input type="hidden" id="valuelist" runat="server" />
<asp:Button ID="delBtn" runat="server" Text="删除选中" OnClientClick="return getIds();" OnClick="delBtn_OnClick" />
</form>
</body>
</html>
