<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.CityManage" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>城市管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="Area_Manage.aspx">返回地区管理</a>
<asp:GridView ID="GridView_Class" runat="server" AutoGenerateColumns="False" DataKeyNames="CityId" OnRowEditing="GridView_Class_RowEditing" OnRowUpdating="GridView_Class_RowUpdating" OnRowCancelingEdit="GridView_Class_RowCancelingEdit" OnRowDeleting="GridView_Class_RowDeleting" OnRowDataBound="GridView_Class_RowDataBound">
<Columns>
<asp:BoundField DataField="CityName" HeaderText="城市名称" />
<asp:CommandField ShowEditButton="True" EditText="编辑" UpdateText="更新" CancelText="取消" />
<asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
