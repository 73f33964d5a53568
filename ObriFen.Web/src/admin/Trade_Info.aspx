<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Trade_Info" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>行业类别管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="Trade_Class_Add.aspx">添加行业类别</a>
<asp:Button ID="Button1" runat="server" Text="生成行业JS" OnClick="Button1_Click" />
<asp:GridView ID="GridView_Class" runat="server" AutoGenerateColumns="False" DataKeyNames="Class_ID" OnRowEditing="GridView_Class_RowEditing" OnRowUpdating="GridView_Class_RowUpdating" OnRowCancelingEdit="GridView_Class_RowCancelingEdit" OnRowDeleting="GridView_Class_RowDeleting" OnRowDataBound="GridView_Class_RowDataBound">
<Columns>
<asp:BoundField DataField="Class_Name" HeaderText="行业名称" />
<asp:BoundField DataField="Class_ID" HeaderText="编号" ReadOnly="True" />
<asp:HyperLinkField Text="职业类别" DataNavigateUrlFields="Class_ID" DataNavigateUrlFormatString="Trade_Info_Sec.aspx?Trade_ClassId={0}" />
<asp:CommandField ShowEditButton="True" EditText="编辑" UpdateText="更新" CancelText="取消" />
<asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
