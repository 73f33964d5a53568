<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.Job_Modi" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="ComLeft" Src="ComLeft.ascx" %>
<html><head><title>修改职位</title></head><body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:ComLeft ID="ComLeft1" runat="server" />
<!-- #include file="jobForm.inc" -->
<!-- #include file="area.inc" -->
<input type="hidden" id="provBak" runat="server" /><input type="hidden" id="cityBak" runat="server" /><input type="hidden" id="tradeClassBak" runat="server" /><input type="hidden" id="tradeClassSecBak" runat="server" />
<!-- #include file="trade.inc" -->
<asp:Button ID="Button3" runat="server" Text="保存修改" OnClick="Button3_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body></html>
