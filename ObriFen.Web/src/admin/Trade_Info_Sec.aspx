<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Trade_Info_Sec" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>职业类别管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="Trade_Info.aspx">返回行业类别</a>
<asp:GridView ID="GridView_Class" runat="server" AutoGenerateColumns="False" DataKeyNames="Sec_Class_ID" OnRowEditing="GridView_Class_RowEditing" OnRowUpdating="GridView_Class_RowUpdating" OnRowCancelingEdit="GridView_Class_RowCancelingEdit" OnRowDeleting="GridView_Class_RowDeleting" OnRowDataBound="GridView_Class_RowDataBound">
<Columns>
<asp:BoundField DataField="Class_Name" HeaderText="职业类别" />
<asp:CommandField ShowEditButton="True" EditText="编辑" UpdateText="更新" CancelText="取消" />
<asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
