<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.labelManager" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="Files" Src="~/controls/LabelManager.ascx" %>
<html>
<head runat="server"><title>标签文件管理</title>
<script type="text/javascript">function AttempToGetValue(){}</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<uc:Files ID="LabelManager1" runat="server" />
</form>
</body>
</html>
