<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.SearchResult" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>人才搜索结果</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<table>
<tr><th>简历名称</th><th>姓名</th><th>性别</th><th>学历</th><th>现居住地</th></tr>
<asp:Repeater ID="jobList" runat="server"><ItemTemplate>
<tr><td><%# ShowJobUserName(Eval("YX_ID").ToString(), Eval("YX_MingCheng").ToString(), Eval("YX_UserName").ToString()) %></td><td><a href="ViewSeachJL.aspx?JL_ID=<%# Eval("YX_ID") %>&uid=<%# Eval("YX_UserID") %>&id=0&flag=User" target="_blank"><%# Eval("YX_Name") %></a></td><td><%# ShowSex(Eval("YX_Sex").ToString()) %></td>
<td><%# Eval("YX_XueLi") %></td><td><%# ShowAdrr(Eval("YX_NowAddress").ToString()) %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
