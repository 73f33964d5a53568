<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Search" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>搜索人才</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
关键字：<asp:TextBox ID="keywords" runat="server" /><br />
姓名：<asp:TextBox ID="uname" runat="server" /><br />
性别：<asp:RadioButtonList ID="sex" runat="server"><asp:ListItem Value="3" Selected="True">不限</asp:ListItem><asp:ListItem Value="1">男</asp:ListItem><asp:ListItem Value="0">女</asp:ListItem></asp:RadioButtonList>
学历：<asp:DropDownList ID="xueli" runat="server"><asp:ListItem Value="0">不限</asp:ListItem><asp:ListItem>高中</asp:ListItem><asp:ListItem>中专</asp:ListItem><asp:ListItem>大专</asp:ListItem><asp:ListItem>本科</asp:ListItem><asp:ListItem>硕士</asp:ListItem><asp:ListItem>博士</asp:ListItem></asp:DropDownList><br />
现居住地：<select id="prov" runat="server"><option value="0">不限</option><option value="1">北京</option><option value="2">上海</option><option value="3">广东</option><option value="4">四川</option></select><select id="city" runat="server"><option value="0">不限</option><option value="1">东城区</option><option value="2">海淀区</option><option value="3">浦东新区</option><option value="4">徐汇区</option><option value="5">广州</option><option value="6">深圳</option><option value="7">成都</option><option value="8">绵阳</option></select><br />
求职状态：<asp:DropDownList ID="status" runat="server"><asp:ListItem Value="0">不限</asp:ListItem><asp:ListItem>正在找工作</asp:ListItem><asp:ListItem>在职考虑换工作</asp:ListItem><asp:ListItem>暂不找工作</asp:ListItem></asp:DropDownList><br />
工作性质：<asp:RadioButtonList ID="xingzhi" runat="server"><asp:ListItem Value="0" Selected="True">不限</asp:ListItem><asp:ListItem>全职</asp:ListItem><asp:ListItem>兼职</asp:ListItem></asp:RadioButtonList>
<!-- #include file="trade.inc" -->
期望工作地区：<select id="prov1" runat="server"><option value="0">不限</option><option value="1">北京</option><option value="2">上海</option><option value="3">广东</option><option value="4">四川</option></select><select id="city1" runat="server"><option value="0">不限</option><option value="1">东城区</option><option value="2">海淀区</option><option value="3">浦东新区</option><option value="4">徐汇区</option><option value="5">广州</option><option value="6">深圳</option><option value="7">成都</option><option value="8">绵阳</option></select><br />
期望月薪：<asp:DropDownList ID="yuexin" runat="server"><asp:ListItem Value="0">不限</asp:ListItem><asp:ListItem>面议</asp:ListItem><asp:ListItem>1000以下</asp:ListItem><asp:ListItem>1000-2000</asp:ListItem><asp:ListItem>2000-3000</asp:ListItem><asp:ListItem>3000-5000</asp:ListItem><asp:ListItem>5000-8000</asp:ListItem><asp:ListItem>8000以上</asp:ListItem></asp:DropDownList><br />
工作经验（年）：<asp:TextBox ID="workjy" runat="server" /><br />
专业名称：<asp:TextBox ID="zyname" runat="server" /><br />
外语：<asp:DropDownList ID="yynl" runat="server"><asp:ListItem Value="0">不限</asp:ListItem><asp:ListItem>英语</asp:ListItem><asp:ListItem>日语</asp:ListItem><asp:ListItem>法语</asp:ListItem><asp:ListItem>德语</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="zwstatus" runat="server"><asp:ListItem Value="0">不限</asp:ListItem><asp:ListItem>一般</asp:ListItem><asp:ListItem>良好</asp:ListItem><asp:ListItem>熟练</asp:ListItem><asp:ListItem>精通</asp:ListItem></asp:DropDownList><br />
<asp:Button ID="searchBtn" runat="server" Text="搜索" OnClick="searchBtn_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
