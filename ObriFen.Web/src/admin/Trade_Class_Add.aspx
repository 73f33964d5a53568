<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Trade_Class_Add" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>添加行业类别</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
行业名称：<asp:TextBox ID="tradeName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tradeName" ErrorMessage="请输入行业名称" />
<asp:Button ID="addBtn" runat="server" Text="添加" OnClick="addBtn_Click" />
<a href="Trade_Info.aspx">返回</a>
</form>
</body>
</html>
