<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Edit_Channel" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>修改频道</title>
<script type="text/javascript">function submitCheck(){return true;}</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="Channel_List.aspx">频道列表</a><br />
频道名称：<asp:Label ID="chname" runat="server" /><input type="hidden" id="checkDirTemp" runat="server" /><br />
频道目录：<asp:Label ID="chdir" runat="server" /><br />
频道类型：<asp:Label ID="chtype" runat="server" /><input type="hidden" id="chtype_text" runat="server" /><br />
<asp:CheckBox ID="isOpen" runat="server" Text="开启" /><br />
<asp:Label ID="chinorout" runat="server" /><input type="hidden" id="linkurl_text" runat="server" /><br />
链接地址：<asp:TextBox ID="linkUrl" runat="server" /><br />
首页模板：<input type="text" id="chndefTep" runat="server" /><br />
列表页模板：<input type="text" id="chnlstTep" runat="server" /><br />
内容页模板：<input type="text" id="chncntTep" runat="server" /><br />
频道说明：<asp:TextBox ID="channelNote" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="chnEdit" runat="server" Text="修改" OnClick="chnEdit_Click" />
</form>
</body>
</html>
