<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.ViewJobUser" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>个人资料</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
姓名：<asp:Label ID="username" runat="server" /><br />
性别：<asp:Label ID="sex" runat="server" /><br />
婚姻：<asp:Label ID="hyin" runat="server" /><br />
出生日期：<asp:Label ID="born" runat="server" /><br />
国籍：<asp:Label ID="guoji" runat="server" /><br />
民族：<asp:Label ID="mingc" runat="server" /><br />
求职状态：<asp:Label ID="qiuzhistatus" runat="server" /><br />
现居住地：<asp:Label ID="nowarea" runat="server" /><br />
户口所在地：<asp:Label ID="hukouarea" runat="server" /><br />
证件：<asp:Label ID="zhengjian" runat="server" /><br />
学历：<asp:Label ID="xueli" runat="server" /><br />
毕业时间：<asp:Label ID="bydate" runat="server" /><br />
政治面貌：<asp:Label ID="zzmm" runat="server" /><br />
联系方式：<asp:Label ID="lianxi" runat="server" /><br />
电子邮箱：<asp:Label ID="email" runat="server" /><br />
通信地址：<asp:Label ID="addr" runat="server" /><br />
邮编：<asp:Label ID="postcode" runat="server" /><br />
个人主页：<asp:Label ID="homepage" runat="server" /><br />
</form>
</body>
</html>
