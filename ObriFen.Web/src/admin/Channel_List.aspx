<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<%@ Register TagPrefix="uc" TagName="ChannelMange" Src="~/ChannelMange.ascx" %>
<html>
<head runat="server"><title>频道管理</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="Add_Channel.aspx">添加频道</a><br />
<uc:ChannelMange ID="ChannelMange1" runat="server" />
</form>
</body>
</html>
