<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Face_Template" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>面试通知模板</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<script type="text/javascript">function isAlert(m) { return confirm(m); }</script>
<p><a href="Face_Template_Add.aspx">添加面试通知模板</a></p>
<table>
<tr><th>标题</th><th>内容</th><th>日期</th><th>操作</th></tr>
<asp:Repeater ID="JLList" runat="server"><ItemTemplate>
<tr><td><%# Eval("YX_Title") %></td><td><%# ShowStr(Eval("YX_Content").ToString()) %></td><td><%# Convert.ToDateTime(Eval("YX_Date")).ToShortDateString() %></td>
<td><a href="WebFormFaceModi.aspx?Face_ID=<%# Eval("YX_ID") %>">修改</a> <a href="JLAction.ashx?JL_ID=<%# Eval("YX_ID") %>&action=delFaceT" onclick="return isAlert('确定要删除吗？');">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
