<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.JL_Recycle" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>简历回收站</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<script type="text/javascript">function isAlert(m) { return confirm(m); }</script>
<table>
<tr><th>应聘者</th><th>应聘职位</th><th>应聘日期</th><th>状态</th><th>面试通知</th><th>操作</th></tr>
<asp:Repeater ID="JLList" runat="server"><ItemTemplate>
<tr><td><%# Eval("YX_Name") %></td><td><%# Eval("YX_JobName") %></td><td><%# Convert.ToDateTime(Eval("YX_AddTime")).ToShortDateString() %></td>
<td><%# ShowStatus(Eval("YX_Falg").ToString()) %></td><td><%# JLMeetStatus(Eval("YX_ISFace").ToString()) %></td><td><%# ShowAction(Eval("YX_ID").ToString()) %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
