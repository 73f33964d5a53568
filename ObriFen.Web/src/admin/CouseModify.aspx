<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.CouseModify" %>
<%@ Register TagPrefix="FCK" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<head><title>修改培训课程</title></head>
<body>
<form id="form1" runat="server">
课程：<asp:TextBox ID="TextBox2" runat="server" /> 培训类别：<asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem>职业培训</asp:ListItem><asp:ListItem>学历教育</asp:ListItem><asp:ListItem>语言培训</asp:ListItem><asp:ListItem>计算机培训</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList> 价格：<asp:TextBox ID="TextBox3" runat="server" /><br />
地区：<select name="prov" id="prov" onchange="cityName(this.value,0,'city')"><option value="0">请选择省份</option></select><select name="city" id="city"><option value="0">请选择城市</option></select><br />
详细介绍：<FCK:FCKeditor ID="FCKeditor5" runat="server" /><br />
适合对象：<FCK:FCKeditor ID="FCKeditor6" runat="server" /><br />
报名方式：<FCK:FCKeditor ID="FCKeditor7" runat="server" /><br />
师资：<FCK:FCKeditor ID="FCKeditor8" runat="server" /><br />
<asp:Button ID="Button2" runat="server" Text="修改" OnClick="Button2_Click" />
<script type="text/javascript" src="/arearJs/Area.js"></script>
<script type="text/javascript" src="/arearJs/Picker.js"></script>
<script type="text/javascript">window.addEventListener('load', function () { pickArea('prov', 'city'); });</script>
</form>
</body>
</html>
