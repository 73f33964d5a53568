<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ScollAdd" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<head id="Head1" runat="server"><title>添加图片新闻</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
标题：<asp:TextBox ID="title" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="title" ErrorMessage="请输入标题" /><br />
图片路径：<asp:TextBox ID="picPath" runat="server" /> 上传图片：<asp:FileUpload ID="FileUpload1" runat="server" /><br />
内容：<FCK:FCKeditor ID="FCKeditor1" runat="server" /><br />
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<a href="ScollManage.aspx">返回</a>
</form>
</body>
</html>
