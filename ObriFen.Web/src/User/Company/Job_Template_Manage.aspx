<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Job_Template_Manage" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>职位模板管理</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<script type="text/javascript">function isAlert(m) { return confirm(m); }</script>
<p><a href="Job_Template.aspx">添加职位模板</a></p>
<table>
<tr><th>模板名称</th><th>职位名称</th><th>添加日期</th><th>操作</th></tr>
<asp:Repeater ID="jobList" runat="server"><ItemTemplate>
<tr><td><%# Eval("YX_TempName") %></td><td><%# Eval("YX_JobName") %></td><td><%# Convert.ToDateTime(Eval("YX_AddTime")).ToShortDateString() %></td>
<td><a href="Job_Template_Modi.aspx?jobID=<%# Eval("YX_ID") %>">修改</a> <a href="JobAction.ashx?jobID=<%# Eval("YX_ID") %>&action=delTemplate" onclick="return isAlert('确定要删除吗？');">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
