<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.AdminStudentInfoEdit" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<head><title>修改学员信息</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
机构编号：<asp:TextBox ID="txtUserID" runat="server" /> 类型：<asp:TextBox ID="txtType" runat="server" /><br />
学员信息：<FCK:FCKeditor ID="txtStudentInfo" runat="server" /><br />
<asp:Button ID="btnSubmit" runat="server" Text="修改" OnClick="btnSubmit_Click" /> <asp:Button ID="back" runat="server" Text="返回" OnClick="back_Click" />
</form>
</body>
</html>
