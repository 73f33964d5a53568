<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Job_Modi" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head><title>修改职位</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
所属企业编号：<asp:TextBox ID="comid" runat="server" ReadOnly="true" /><br />
职位名称：<asp:TextBox ID="txtJobName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtJobName" ErrorMessage="请填写职位名称" Display="Dynamic" /><br />
工作性质：<asp:RadioButtonList ID="rl" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem>全职</asp:ListItem><asp:ListItem>兼职</asp:ListItem></asp:RadioButtonList><br />
招聘期限（天）：<asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写招聘期限" Display="Dynamic" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBox1" ValidationExpression="\d+" ErrorMessage="请填写数字" Display="Dynamic" /><br />
招聘人数：<asp:TextBox ID="txtNumber" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="txtNumber" ErrorMessage="请填写招聘人数" Display="Dynamic" /><asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtNumber" ValidationExpression="\d+" ErrorMessage="请填写数字" Display="Dynamic" /><br />
工作地点：<select name="prov" id="prov" onchange="cityName(this.value,0,'city')"><option value="0">请选择省份</option></select><select name="city" id="city"><option value="0">请选择城市</option></select><input type="hidden" id="provBak" runat="server" /><input type="hidden" id="cityBak" runat="server" /><br />
职位要求：<asp:TextBox ID="txtJobDes" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator12" runat="server" ControlToValidate="txtJobDes" ErrorMessage="请填写职位要求" Display="Dynamic" /><br />
待遇：<asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" /><br />
工作经验：<asp:DropDownList ID="ddlExp" runat="server"><asp:ListItem Value="255">不限</asp:ListItem><asp:ListItem Value="0">一年以下</asp:ListItem><asp:ListItem Value="1">1-2年</asp:ListItem><asp:ListItem Value="4">3-5年</asp:ListItem><asp:ListItem Value="6">6-7年</asp:ListItem><asp:ListItem Value="8">8-10年及以上</asp:ListItem></asp:DropDownList>
学历：<asp:DropDownList ID="ddlEduExp" runat="server"><asp:ListItem Value="0">不限</asp:ListItem><asp:ListItem>高中</asp:ListItem><asp:ListItem>中专</asp:ListItem><asp:ListItem>大专</asp:ListItem><asp:ListItem>本科</asp:ListItem><asp:ListItem>硕士</asp:ListItem><asp:ListItem>博士</asp:ListItem></asp:DropDownList><br />
语言：<asp:RadioButtonList ID="rdlLage" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem>中文</asp:ListItem><asp:ListItem>英语</asp:ListItem><asp:ListItem>日语</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:RadioButtonList> <asp:DropDownList ID="ddlLevel" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>一般</asp:ListItem><asp:ListItem>良好</asp:ListItem><asp:ListItem>熟练</asp:ListItem><asp:ListItem>精通</asp:ListItem></asp:DropDownList><br />
所属行业：<select name="tradeClass" id="tradeClass" onchange="tradeSecFun(this.value,0)"><option value="0">请选择行业</option></select><select name="tradeClassSec" id="tradeClassSec"><option value="0">请选择职业类别</option></select><input type="hidden" id="tradeClassBak" runat="server" /><input type="hidden" id="tradeClassSecBak" runat="server" /><br />
联系方式：<asp:CheckBoxList ID="cbLlink" runat="server" /><br />
简历接收：<asp:CheckBoxList ID="rblWay" runat="server" /><asp:CheckBox ID="CheckBox1" runat="server" Text="自动回复应聘者邮件" /><br />
<asp:Button ID="Button3" runat="server" Text="修改" OnClick="Button3_Click" />
<script type="text/javascript" src="/arearJs/Area.js"></script>
<script type="text/javascript" src="/arearJs/TradeClass.js"></script>
<script type="text/javascript" src="/arearJs/Picker.js"></script>
<script type="text/javascript">window.addEventListener('load', function () { pickArea('prov', 'city'); pickTrade(); });</script>
</form>
</body>
</html>
