<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.JLManage" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>收到的简历</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<script type="text/javascript">function isAlert(m) { return confirm(m); }</script>
<table>
<tr><th>应聘者</th><th>简历名称</th><th>应聘职位</th><th>应聘日期</th><th>状态</th><th>面试通知</th><th>操作</th></tr>
<asp:Repeater ID="JLList" runat="server"><ItemTemplate>
<tr><td><a href="ViewJobUser.aspx?UserId=<%# Server.UrlEncode(new ObriFen.BLL.YX_GeRenInfo().GetModel(Convert.ToInt32(Eval("YX_UserID"))).YX_UserName) %>" target="_blank"><%# Eval("YX_Name") %></a></td>
<td><a href="ViewSeachJL.aspx?JL_ID=<%# Eval("JL_ID") %>&uid=<%# Eval("YX_UserID") %>&id=<%# Eval("YX_ID") %>" target="_blank"><%# ShowJobUserName(Eval("JL_ID").ToString()) %></a></td>
<td><%# Eval("YX_JobName") %></td><td><%# Convert.ToDateTime(Eval("YX_AddTime")).ToShortDateString() %></td><td><%# ShowStatus(Eval("YX_Falg").ToString()) %></td>
<td><%# JLMeetStatus(Eval("YX_ISFace").ToString()) %> <a href="IIAdd.aspx?userid=<%# Eval("YX_UserID") %>">邀请面试</a></td><td><%# ShowAction(Eval("YX_ID").ToString(), Eval("YX_Falg").ToString()) %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
