<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.JLShouC" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>收藏的简历</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<script type="text/javascript">function isAlert(m) { return confirm(m); }</script>
<table>
<tr><th>姓名</th><th>性别</th><th>收藏日期</th><th>操作</th></tr>
<asp:Repeater ID="JLListSc" runat="server"><ItemTemplate>
<tr><td><a href="ViewScJL.aspx?JL_ID=<%# Eval("YX_ID") %>" target="_blank"><%# Eval("YX_Name") %></a></td><td><%# ShowSex(Eval("YX_Sex").ToString()) %></td>
<td><%# Convert.ToDateTime(Eval("AddDate")).ToShortDateString() %></td><td><a href="JLAction.ashx?JL_ID=<%# Eval("YX_ID") %>&action=delSc" onclick="return isAlert('确定要删除吗？');">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
