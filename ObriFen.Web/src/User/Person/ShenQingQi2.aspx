<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.PageBase" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="GeRenLeft" Src="~/User/Person/GeRenLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="TuiChu" Src="~/User/Person/TuiChu.ascx" %>
<!DOCTYPE html>
<html>
<head><title>申请职位</title></head>
<body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:GeRenLeft ID="GeRenLeft1" runat="server" />
<uc:TuiChu ID="TuiChu1" runat="server" />
<h3>申请职位</h3>
你的职位申请已提交。<a href="SearchWork.aspx">继续搜索职位</a>
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body>
</html>
