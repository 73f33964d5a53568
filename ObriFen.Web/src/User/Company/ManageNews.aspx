<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.PageBase" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        newsList.DataSource = new ObriFen.BLL.AddNews().GetCurrentUserNews(userid, "4");
        newsList.DataBind();
    }
</script>
<html><head><title>新闻管理</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<p><a href="PublishNews.aspx">发布新闻</a></p>
<table>
<tr><th>标题</th><th>发布日期</th><th>点击数</th><th>操作</th></tr>
<asp:Repeater ID="newsList" runat="server"><ItemTemplate>
<tr><td><%# Eval("YX_Title") %></td><td><%# Convert.ToDateTime(Eval("YX_AddNewTime")).ToShortDateString() %></td><td><%# Eval("YX_Hit") %></td><td><a href="ModiNews.aspx?newsId=<%# Eval("YX_ID") %>">修改</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
