<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.PageBase" %>
<%@ Import Namespace="System.Data" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="GeRenLeft" Src="~/User/Person/GeRenLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="TuiChu" Src="~/User/Person/TuiChu.ascx" %>
<!DOCTYPE html>
<html>
<head><title>我的简历</title></head>
<body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:GeRenLeft ID="GeRenLeft1" runat="server" />
<uc:TuiChu ID="TuiChu1" runat="server" />
<h3>我的简历</h3>
<a href="JianLiZhong.aspx">新建中文简历</a> <a href="JianLiEnglish.aspx">新建英文简历</a>
<table>
<tr><th>简历名称</th><th>类型</th><th>状态</th><th>操作</th></tr>
<% foreach (DataRow r in new ObriFen.BLL.YX_Jianli().GetJianLi(int.Parse(userid)).Tables[0].Rows) { bool en = r["YX_JianLiType"].ToString() == "2", on = r["YX_IsShiYong"].ToString() == "1"; %>
<tr><td><%= HttpUtility.HtmlEncode(r["YX_MingCheng"].ToString()) %></td><td><%= en ? "英文" : "中文" %></td><td><%= on ? "已开启" : "已关闭" %></td>
<td><a href="<%= en ? "JianLiEnglish" : "JianLiZhong" %>.aspx?YX_ID=<%= r["YX_ID"] %>">修改</a> <a href="IsShiYongJianLi.aspx?YX_ID=<%= r["YX_ID"] %>"><%= on ? "关闭" : "开启" %></a></td></tr>
<% } %>
</table>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body>
</html>
