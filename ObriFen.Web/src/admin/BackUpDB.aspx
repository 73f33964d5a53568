<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.BackUpDB" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>数据库备份</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="名称" OnRowCreated="GridView1_RowCreated" OnRowDeleting="GridView1_RowDeleting">
<Columns>
<asp:BoundField DataField="名称" HeaderText="名称" HtmlEncode="False" />
<asp:BoundField DataField="大小" HeaderText="大小" HtmlEncode="False" />
<asp:BoundField DataField="修改时间" HeaderText="修改时间" />
<asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
</Columns>
</asp:GridView>
备份文件名：<asp:TextBox ID="txtBackFileName" runat="server" />.bak<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtBackFileName" ErrorMessage="请输入备份文件名" />
<asp:Button ID="Button2" runat="server" Text="备份" OnClick="Button2_Click" />
<script type="text/javascript">
function AttempToGetValue() {
    var e = window.event; var t = e && (e.srcElement || e.target);
    if (t) document.getElementById('<%= txtBackFileName.ClientID %>').value = (t.innerText || t.textContent).replace(/\.bak$/, '');
}
</script>
</form>
</body>
</html>
