<%@ Page Language="C#" Inherits="ObriFen.Web.admin.AdminValidatePages" %>
<%@ Import Namespace="ObriFen.TemplateAction" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(Request["delid"])) CusLabelDo.DelLabelKindName(Request["delid"]);
        if (!IsPostBack && !string.IsNullOrEmpty(Request["id"])) kindName.Text = CusLabelDo.GetSingleLabelKindName(Request["id"]);
        Bind();
    }
    void Bind() { kindList.DataSource = CusLabelDo.GetLabelKindName(); kindList.DataBind(); }
    protected void saveBtn_Click(object sender, EventArgs e)
    {
        string id = string.IsNullOrEmpty(Request["id"]) ? "0" : Request["id"];
        if (kindName.Text.Trim() == "") msg.Text = "请输入类别名称！";
        else if (CusLabelDo.CheckLabelKindNameSame(id, kindName.Text) == 1) msg.Text = "该类别名称已经存在，请另换一个！";
        else
        {
            if (id == "0") CusLabelDo.CusLabelKind_Add(kindName.Text); else CusLabelDo.UpdateLabelKindName(id, kindName.Text);
            msg.Text = "保存成功！";
        }
        Bind();
    }
</script>
<html>
<head runat="server"><title>标签类别</title></head>
<body>
<form id="form1" runat="server">
<a href="Mo_CusLabelManage.aspx">自定义标签管理</a> | <a href="CusLabelKind_Add.aspx">添加类别</a><br />
<asp:Label ID="msg" runat="server" /><br />
类别名称：<asp:TextBox ID="kindName" runat="server" /> <asp:Button ID="saveBtn" runat="server" Text="保存" OnClick="saveBtn_Click" />
<table>
<tr><th>类别名称</th><th>日期</th><th>操作</th></tr>
<asp:Repeater ID="kindList" runat="server"><ItemTemplate>
<tr><td><%# Eval("CusLabelKind_Name") %></td><td><%# Eval("CusLabelKind_Date") %></td>
<td><a href="CusLabelKind_Add.aspx?id=<%# Eval("CusLabelKind_ID") %>">修改</a> <a href="CusLabelKind_Add.aspx?delid=<%# Eval("CusLabelKind_ID") %>" onclick="return confirm('删除类别将同时删除其下的标签，确定吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
