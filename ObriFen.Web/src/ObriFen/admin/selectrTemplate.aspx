<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.admin.selectrTemplate" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="Files" Src="~/Template_Manage.ascx" %>
<html>
<head runat="server"><title>选择模板</title>
<script type="text/javascript">function AttempToGetValue(){var e=window.event,r=e.srcElement||e.target;while(r.tagName!='TR')r=r.parentNode;var m=/TemplateName=([^'"&]*)/.exec(r.innerHTML);if(!m)return;var t=top;t.opener.document.getElementsByName(t.name)[0].value='/'+decodeURIComponent(m[1].replace(/\+/g,' '));t.close();}</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<asp:Literal ID="i1" runat="server" />点击文件名称选择模板：<br /><uc:Files ID="TemplateList1" runat="server" />
</form>
</body>
</html>
