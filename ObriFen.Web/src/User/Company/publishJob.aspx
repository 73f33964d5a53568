<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.publishJob" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>发布职位</title></head><body>
<form id="Form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
职位模板：<asp:DropDownList ID="jobTemplist" runat="server" AutoPostBack="true" OnSelectedIndexChanged="jobTemplist_SelectedIndexChanged" /> <asp:Label ID="msg" runat="server" /><br />
<!-- #include file="jobForm.inc" -->
工作地区：<select id="prov" runat="server"><option value="0">请选择省份</option><option value="1">北京</option><option value="2">上海</option><option value="3">广东</option><option value="4">四川</option></select>
<select id="city" runat="server"><option value="0">请选择城市</option><option value="1">东城区</option><option value="2">海淀区</option><option value="3">浦东新区</option><option value="4">徐汇区</option><option value="5">广州</option><option value="6">深圳</option><option value="7">成都</option><option value="8">绵阳</option></select><br />
<input type="hidden" id="provBak" runat="server" /><input type="hidden" id="cityBak" runat="server" /><input type="hidden" id="tradeClassBak" runat="server" /><input type="hidden" id="tradeClassSecBak" runat="server" />
<!-- #include file="trade.inc" -->
<asp:Button ID="Button3" runat="server" Text="发布职位" OnClick="Button3_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
