<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Organization.PageBase" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<script runat="server">
protected void Page_Load(object sender, EventArgs e)
{
    if (!userrole.Contains("|2|")) Response.Redirect("Admin_Index.aspx");
    list.DataSource = new ObriFen.BLL.YX_Jianli().GetCurrentProfileList(usertype, userid);
    list.DataBind();
}
</script>
<html><head><title>人才简历</title></head><body><form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:left ID="left1" runat="server" />
<p><a href="JianLiZhong.aspx">添加人才简历</a></p>
<asp:Repeater ID="list" runat="server"><ItemTemplate><div><%# Eval("YX_Name") %> <%# Eval("YX_MingCheng") %> <a href="ModifyResume.aspx?YX_ID=<%# Eval("YX_ID") %>">修改</a></div></ItemTemplate></asp:Repeater>
<uc:allBottom ID="allBottom1" runat="server" />
</form></body></html>
