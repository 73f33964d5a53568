<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="Files" Src="~/Template_Manage.ascx" %>
<html>
<head runat="server"><title>模板文件管理</title>
<script type="text/javascript">function AttempToGetValue(){}</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<uc:Files ID="TemplateManage1" runat="server" />
</form>
</body>
</html>
