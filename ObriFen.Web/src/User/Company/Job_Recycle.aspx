<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Job_Recycle" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>职位回收站</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<script type="text/javascript">function isAlert(m) { return confirm(m); }</script>
<table>
<tr><th>职位名称</th><th>发布日期</th><th>截止日期</th><th>操作</th></tr>
<asp:Repeater ID="jobList" runat="server"><ItemTemplate>
<tr><td><%# Eval("YX_JobName") %></td><td><%# Convert.ToDateTime(Eval("YX_AddTime")).ToShortDateString() %></td><td><%# EndDate(Convert.ToDateTime(Eval("YX_AddTime")), Convert.ToInt32(Eval("YX_Term"))) %></td>
<td><a href="JobAction.ashx?jobID=<%# Eval("YX_ID") %>&action=cancelDel" onclick="return isAlert('确定要还原吗？');">还原</a> <a href="JobAction.ashx?jobID=<%# Eval("YX_ID") %>&action=delTrue" onclick="return isAlert('确定要彻底删除吗？');">彻底删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
