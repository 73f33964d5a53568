<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.GeRenHuiYuan" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="GeRenLeft" Src="~/User/Person/GeRenLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="TuiChu" Src="~/User/Person/TuiChu.ascx" %>
<!DOCTYPE html>
<html>
<head><title>会员信息</title></head>
<body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:GeRenLeft ID="GeRenLeft1" runat="server" />
<uc:TuiChu ID="TuiChu1" runat="server" />
<h3>会员信息</h3>
面试通知：<%= tongzhi %><br />
职位申请：<%= shouchang %>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body>
</html>
