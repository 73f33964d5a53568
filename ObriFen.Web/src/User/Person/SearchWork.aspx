<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.SearchWork" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="GeRenLeft" Src="~/User/Person/GeRenLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="TuiChu" Src="~/User/Person/TuiChu.ascx" %>
<!DOCTYPE html>
<html>
<head><title>搜索职位</title></head>
<body>
<form id="form1" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:GeRenLeft ID="GeRenLeft1" runat="server" />
<uc:TuiChu ID="TuiChu1" runat="server" />
<h3>搜索职位</h3>
工作地区：<select id="prov" name="prov" onchange="cityName(this.value,0,'city')"><option value="0">请选择省份</option></select><select id="city" name="city"><option value="0">请选择所在城市</option></select><br />
行业：<select id="tradeClass" name="tradeClass" onchange="tradeSecFun(this.value,0)"><option value="0">请选择行业</option></select><select id="tradeClassSec" name="tradeClassSec"><option value="0">请选择职业类别</option></select><br />
工作经验：<select name="ddlExp"><option value="255">不限</option><option value="0">一年以下</option><option value="1">1-2年</option><option value="4">3-5年</option><option value="6">6-7年</option><option value="8">8-10年及以上</option></select><br />
学历：<select name="ddlEduExp"><option value="0">不限</option><option value="高中">高中</option><option value="中专">中专</option><option value="大专">大专</option><option value="本科">本科</option><option value="硕士">硕士</option><option value="博士">博士</option></select><br />
外语水平：<select name="ddlLevel"><option value="不限">不限</option><option value="一般">一般</option><option value="良好">良好</option><option value="熟练">熟练</option><option value="精通">精通</option></select><br />
工作性质：<label><input type="radio" name="rl" value="全职" checked="checked" />全职</label><label><input type="radio" name="rl" value="兼职" />兼职</label><br />
职位名称：<input type="text" name="TextBox1" /><br />
<asp:Button ID="Button3" runat="server" Text="搜索" OnClick="Button3_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
<script type="text/javascript" src="/arearJs/Area.js"></script>
<script type="text/javascript" src="/arearJs/TradeClass.js"></script>
<script type="text/javascript">
if(typeof province=='function'){province(0,'prov');cityName(0,0,'city');}
if(typeof tradeFun=='function'){tradeFun(0);tradeSecFun(0,0);}
</script>
</body>
</html>
