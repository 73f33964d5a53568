<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        string sql = "select articleID,title,classID,onTop,elite,stateNow,createTime from Velvilix_Article where channelID=@channelID";
        if (!string.IsNullOrEmpty(Request["Class_ID"])) sql += " and classID=@classID";
        artList.DataSource = ObriFen.DBUtility.SqlHelper.ExecuteDataSet(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, sql + " order by onTop desc,articleID desc",
            new System.Data.SqlClient.SqlParameter("@channelID", Request["channelID"] ?? ""), new System.Data.SqlClient.SqlParameter("@classID", Request["Class_ID"] ?? ""));
        artList.DataBind();
    }
    string Act(object id, object flag, string type, string on, string off)
    {
        bool b = Convert.ToBoolean(flag);
        return "<a href='Article_Action.ashx?articleId=" + id + "&action=" + (b ? 0 : 1) + "&typeId=" + type + "'>" + (b ? off : on) + "</a>";
    }
</script>
<html>
<head runat="server"><title>文章管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<%= new ObriFen.BLL.VelvilixChannel().ChannelNavigation(Request["channelID"]) %>
<table>
<tr><th>标题</th><th>类别</th><th>发布日期</th><th>操作</th></tr>
<asp:Repeater ID="artList" runat="server"><ItemTemplate>
<tr><td><%# Eval("title") %></td><td><%# Eval("classID") %></td><td><%# Convert.ToDateTime(Eval("createTime")).ToShortDateString() %></td>
<td><a href="Article_Modify.aspx?articleId=<%# Eval("articleID") %>&channelID=<%# Request["channelID"] %>&Class_ID=<%# Eval("classID") %>">修改</a>
<%# Act(Eval("articleID"), Eval("onTop"), "onTop", "置顶", "取消置顶") %> <%# Act(Eval("articleID"), Eval("elite"), "TJ", "推荐", "取消推荐") %>
<%# Act(Eval("articleID"), Eval("stateNow").ToString() == "1", "pass", "审核", "取消审核") %>
<a href="Article_Action.ashx?articleId=<%# Eval("articleID") %>&actionDel=del" onclick="return confirm('确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
