<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Job_Manage" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>职位管理</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<script type="text/javascript">function isAlert(m) { return confirm(m); }</script>
<p><a href="Job_Manage.aspx?type=Fno">未发布</a> <a href="Job_Manage.aspx?type=Fing">发布中</a> <a href="Job_Manage.aspx?type=Fpause">暂停</a> <a href="Job_Manage.aspx?type=Fend">将到期</a> <a href="Job_Manage.aspx?type=Fover">已结束</a></p>
<table>
<tr><th>职位名称</th><th>状态</th><th>发布日期</th><th>截止日期</th><th>操作</th></tr>
<asp:Repeater ID="jobList" runat="server"><ItemTemplate>
<tr><td><a href="JobView.aspx?jobID=<%# Eval("YX_ID") %>" target="_blank"><%# Eval("YX_JobName") %></a></td><td><%# ShowStatus() %></td>
<td><%# Convert.ToDateTime(Eval("YX_AddTime")).ToShortDateString() %></td><td><%# EndDate(Convert.ToDateTime(Eval("YX_AddTime")), Convert.ToInt32(Eval("YX_Term"))) %></td>
<td><%# Job_Action(Eval("YX_ID").ToString()) %> <a href="Job_Modi.aspx?jobID=<%# Eval("YX_ID") %>">修改</a> <a href="JobAction.ashx?jobID=<%# Eval("YX_ID") %>&action=delTo" onclick="return isAlert('确定要放入回收站吗？');">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
