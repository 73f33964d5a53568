<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" Inherits="ObriFen.Web.admin.Article_Modify" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<head runat="server"><title>修改文章</title>
<script type="text/javascript" src="Article.js"></script>
</head>
<body onload="load($('channelId_droplist').value)">
<form id="form1" runat="server" enctype="multipart/form-data">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<script type="text/javascript">var selClass='<%= _classID %>';</script>
所属频道：<asp:DropDownList ID="channelId_droplist" runat="server" />
所属类别：<asp:DropDownList ID="classId_droplist" runat="server" /><input type="hidden" id="classId_droplistVal" runat="server" /><br />
标题：<asp:TextBox ID="title_text" runat="server" /><br />
副标题：<asp:TextBox ID="subtitle_text" runat="server" /><br />
作者：<asp:TextBox ID="author_text" runat="server" /><br />
录入者：<asp:TextBox ID="inputerl_text" runat="server" /><br />
来源：<asp:TextBox ID="artFrom_text" runat="server" /><br />
来源地址：<asp:TextBox ID="artUrl_text" runat="server" /><br />
简介：<asp:TextBox ID="artDes_text" runat="server" TextMode="MultiLine" /><br />
内容：<br /><FCK:FCKeditor ID="FCKeditor1" runat="server" /><br />
关键字：<asp:TextBox ID="artKeyword_text" runat="server" /><br />
点击数：<asp:TextBox ID="hits_text" runat="server" /><br />
发布日期：<asp:TextBox ID="createDate_text" runat="server" /><br />
修改日期：<asp:TextBox ID="modiDate_text" runat="server" /><br />
<asp:CheckBox ID="isPic_text" runat="server" Text="包含缩略图片" /><br />
缩略图片路径：<asp:TextBox ID="picPath" runat="server" /> 上传：<asp:FileUpload ID="FileUpload1" runat="server" /><br />
<asp:CheckBox ID="isTop_cbox" runat="server" Text="置顶" />
<asp:CheckBox ID="isTj_cbox" runat="server" Text="推荐" />
<asp:CheckBox ID="stateNow_lable" runat="server" Text="已审核" /><br />
<asp:Button ID="modiArtBtn" runat="server" Text="提交" OnClick="modiArtBtn_Click" />
</form>
</body>
</html>
