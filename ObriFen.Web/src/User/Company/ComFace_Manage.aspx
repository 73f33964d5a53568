<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.ComFace_Manage" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>面试管理</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<table>
<tr><th>应聘者</th><th>简历名称</th><th>应聘职位</th><th>面试通知</th><th>应聘日期</th></tr>
<asp:Repeater ID="jobList" runat="server"><ItemTemplate>
<tr><td><%# Eval("YX_Name") %></td><td><%# ShowResumeName(Eval("JL_ID").ToString()) %></td><td><%# Eval("YX_JobName") %></td>
<td><%# ShowStr(Eval("FaceTitle").ToString()) %></td><td><%# Convert.ToDateTime(Eval("YX_AddTime")).ToShortDateString() %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
