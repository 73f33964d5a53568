<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.JianLiZhong" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="GeRenLeft" Src="~/User/Person/GeRenLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="TuiChu" Src="~/User/Person/TuiChu.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>中文简历</title>
<script type="text/javascript">
function checkDateTime(o){if(o.value!=''&&isNaN(Date.parse(o.value.replace(/-/g,'/'))))alert('日期格式不正确');}
function isNumber(v){if(isNaN(v))alert('请输入数字');}
function isAlert(m){return confirm(m);}
</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc:allHead ID="allHead1" runat="server" />
<uc:GeRenLeft ID="GeRenLeft1" runat="server" />
<uc:TuiChu ID="TuiChu1" runat="server" />
<h3>中文简历</h3>
简历名称：<asp:TextBox ID="TextBox19" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="TextBox19" ErrorMessage="请填写简历名称" /><br />
姓名：<asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写姓名" /><br />
性别：<asp:RadioButton ID="RadioButton1" runat="server" GroupName="sex" Text="男" /><asp:RadioButton ID="RadioButton2" runat="server" GroupName="sex" Text="女" /><br />
照片：<asp:Image ID="Image1" runat="server" AlternateText="照片" /><br />
出生日期：<asp:TextBox ID="TextBox2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="请填写出生日期" /><br />
学历：<asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="">请选择</asp:ListItem><asp:ListItem>高中</asp:ListItem><asp:ListItem>中专</asp:ListItem><asp:ListItem>大专</asp:ListItem><asp:ListItem>本科</asp:ListItem><asp:ListItem>硕士</asp:ListItem><asp:ListItem>博士</asp:ListItem></asp:DropDownList><br />
现居住地：<select id="prov" name="prov" onchange="cityName(this.value,0,'city')"><option value="0">请选择省份</option></select><select id="city" name="city"><option value="0">请选择所在城市</option></select><input type="hidden" id="provBak" runat="server" /><input type="hidden" id="cityBak" runat="server" /><br />
联系方式：<asp:DropDownList ID="DropDownList4" runat="server"><asp:ListItem>手机</asp:ListItem><asp:ListItem>固定电话</asp:ListItem><asp:ListItem>QQ</asp:ListItem><asp:ListItem>MSN</asp:ListItem></asp:DropDownList><asp:TextBox ID="TextBox3" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox3" ErrorMessage="请填写联系方式" /><br />
求职状态：<asp:DropDownList ID="DropDownList5" runat="server"><asp:ListItem Value="">请选择</asp:ListItem><asp:ListItem>正在找工作</asp:ListItem><asp:ListItem>在职考虑换工作</asp:ListItem><asp:ListItem>暂不找工作</asp:ListItem></asp:DropDownList><br />
<asp:CheckBox ID="CheckBox1" runat="server" Text="简历中显示照片" /><br />
毕业时间：<asp:DropDownList ID="DropDownList6" runat="server"><asp:ListItem Value="0">年</asp:ListItem><asp:ListItem>1970</asp:ListItem><asp:ListItem>1971</asp:ListItem><asp:ListItem>1972</asp:ListItem><asp:ListItem>1973</asp:ListItem><asp:ListItem>1974</asp:ListItem><asp:ListItem>1975</asp:ListItem><asp:ListItem>1976</asp:ListItem><asp:ListItem>1977</asp:ListItem><asp:ListItem>1978</asp:ListItem><asp:ListItem>1979</asp:ListItem><asp:ListItem>1980</asp:ListItem><asp:ListItem>1981</asp:ListItem><asp:ListItem>1982</asp:ListItem><asp:ListItem>1983</asp:ListItem><asp:ListItem>1984</asp:ListItem><asp:ListItem>1985</asp:ListItem><asp:ListItem>1986</asp:ListItem><asp:ListItem>1987</asp:ListItem><asp:ListItem>1988</asp:ListItem><asp:ListItem>1989</asp:ListItem><asp:ListItem>1990</asp:ListItem><asp:ListItem>1991</asp:ListItem><asp:ListItem>1992</asp:ListItem><asp:ListItem>1993</asp:ListItem><asp:ListItem>1994</asp:ListItem><asp:ListItem>1995</asp:ListItem><asp:ListItem>1996</asp:ListItem><asp:ListItem>1997</asp:ListItem><asp:ListItem>1998</asp:ListItem><asp:ListItem>1999</asp:ListItem><asp:ListItem>2000</asp:ListItem><asp:ListItem>2001</asp:ListItem><asp:ListItem>2002</asp:ListItem><asp:ListItem>2003</asp:ListItem><asp:ListItem>2004</asp:ListItem><asp:ListItem>2005</asp:ListItem><asp:ListItem>2006</asp:ListItem><asp:ListItem>2007</asp:ListItem><asp:ListItem>2008</asp:ListItem><asp:ListItem>2009</asp:ListItem><asp:ListItem>2010</asp:ListItem><asp:ListItem>2011</asp:ListItem><asp:ListItem>2012</asp:ListItem><asp:ListItem>2013</asp:ListItem><asp:ListItem>2014</asp:ListItem><asp:ListItem>2015</asp:ListItem><asp:ListItem>2016</asp:ListItem><asp:ListItem>2017</asp:ListItem><asp:ListItem>2018</asp:ListItem><asp:ListItem>2019</asp:ListItem><asp:ListItem>2020</asp:ListItem><asp:ListItem>2021</asp:ListItem><asp:ListItem>2022</asp:ListItem><asp:ListItem>2023</asp:ListItem><asp:ListItem>2024</asp:ListItem><asp:ListItem>2025</asp:ListItem><asp:ListItem>2026</asp:ListItem><asp:ListItem>2027</asp:ListItem><asp:ListItem>2028</asp:ListItem><asp:ListItem>2029</asp:ListItem><asp:ListItem>2030</asp:ListItem></asp:DropDownList><asp:DropDownList ID="DropDownList7" runat="server"><asp:ListItem Value="0">月</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><br />
证件：<asp:DropDownList ID="DropDownList31" runat="server"><asp:ListItem>身份证</asp:ListItem><asp:ListItem>护照</asp:ListItem><asp:ListItem>军官证</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList><asp:TextBox ID="TextBox4" runat="server" /><br />
婚姻状况：<asp:DropDownList ID="DropDownList8" runat="server"><asp:ListItem>未婚</asp:ListItem><asp:ListItem>已婚</asp:ListItem><asp:ListItem>保密</asp:ListItem></asp:DropDownList><br />
国籍：<asp:TextBox ID="TextBox5" runat="server" /> 民族：<asp:TextBox ID="TextBox22" runat="server" /><br />
政治面貌：<asp:DropDownList ID="DropDownList9" runat="server"><asp:ListItem>群众</asp:ListItem><asp:ListItem>团员</asp:ListItem><asp:ListItem>党员</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList><br />
户口所在地：<select id="prov1" name="prov1" onchange="cityName(this.value,0,'city1')"><option value="0">请选择省份</option></select><select id="city1" name="city1"><option value="0">请选择所在城市</option></select><input type="hidden" id="prov1Bak" runat="server" /><input type="hidden" id="city1Bak" runat="server" /><br />
邮编：<asp:TextBox ID="TextBox6" runat="server" /> 通信地址：<asp:TextBox ID="TextBox7" runat="server" /><br />
电子邮箱：<asp:TextBox ID="TextBox20" runat="server" /><br />
其他联系方式：<asp:DropDownList ID="DropDownList13" runat="server"><asp:ListItem>手机</asp:ListItem><asp:ListItem>固定电话</asp:ListItem><asp:ListItem>QQ</asp:ListItem><asp:ListItem>MSN</asp:ListItem></asp:DropDownList><asp:TextBox ID="TextBox8" runat="server" /> <asp:DropDownList ID="DropDownList10" runat="server"><asp:ListItem>手机</asp:ListItem><asp:ListItem>固定电话</asp:ListItem><asp:ListItem>QQ</asp:ListItem><asp:ListItem>MSN</asp:ListItem></asp:DropDownList><asp:TextBox ID="TextBox9" runat="server" /><br />
个人主页：<asp:TextBox ID="TextBox10" runat="server" /><br />
自我评价：<asp:TextBox ID="TextBox11" runat="server" TextMode="MultiLine" /><br />
<h4>求职意向</h4>
工作性质：<asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem>实习</asp:ListItem><asp:ListItem>全职</asp:ListItem><asp:ListItem>兼职</asp:ListItem><asp:ListItem>不限</asp:ListItem></asp:RadioButtonList><br />
期望行业：<select id="tradeClass" name="tradeClass" onchange="tradeSecFun(this.value,0)"><option value="0">请选择行业</option></select><select id="tradeClassSec" name="tradeClassSec"><option value="0">请选择职业类别</option></select><input type="hidden" id="tradeClassBak" runat="server" /><input type="hidden" id="tradeClassSecBak" runat="server" /><br />
期望工作地区：<select id="prov2" name="prov2" onchange="cityName(this.value,0,'city2')"><option value="0">请选择省份</option></select><select id="city2" name="city2"><option value="0">请选择所在城市</option></select><input type="hidden" id="prov2Bak" runat="server" /><input type="hidden" id="city2Bak" runat="server" /><br />
到岗时间：<asp:TextBox ID="TextBox12" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBox12" ErrorMessage="请填写到岗时间" /><br />
期望月薪：<asp:DropDownList ID="DropDownList20" runat="server"><asp:ListItem>面议</asp:ListItem><asp:ListItem>1000以下</asp:ListItem><asp:ListItem>1000-2000</asp:ListItem><asp:ListItem>2000-3000</asp:ListItem><asp:ListItem>3000-5000</asp:ListItem><asp:ListItem>5000-8000</asp:ListItem><asp:ListItem>8000以上</asp:ListItem></asp:DropDownList><br />
<h4>工作经历</h4>
<asp:TextBox ID="TextBox13" runat="server" TextMode="MultiLine" /><br />
工作年限：<asp:TextBox ID="TextBox21" runat="server" /><br />
<h4>教育背景</h4>
毕业学校：<asp:TextBox ID="TextBox14" runat="server" /><br />
学习时间：<asp:TextBox ID="TextBox15" runat="server" /> 至 <asp:TextBox ID="TextBox16" runat="server" /><br />
专业名称：<asp:TextBox ID="TextBox17" runat="server" /><br />
学校所在地：<select id="prov3" name="prov3" onchange="cityName(this.value,0,'city3')"><option value="0">请选择省份</option></select><select id="city3" name="city3"><option value="0">请选择所在城市</option></select><input type="hidden" id="prov3Bak" runat="server" /><input type="hidden" id="city3Bak" runat="server" /><br />
专业描述：<asp:TextBox ID="TextBox18" runat="server" TextMode="MultiLine" /><br />
<h4>语言能力</h4>
<asp:DropDownList ID="DropDownList24" runat="server"><asp:ListItem Value="">语种</asp:ListItem><asp:ListItem>英语</asp:ListItem><asp:ListItem>日语</asp:ListItem><asp:ListItem>法语</asp:ListItem><asp:ListItem>德语</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList><asp:DropDownList ID="DropDownList25" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>一般</asp:ListItem><asp:ListItem>良好</asp:ListItem><asp:ListItem>熟练</asp:ListItem><asp:ListItem>精通</asp:ListItem></asp:DropDownList><br />
<asp:DropDownList ID="DropDownList18" runat="server"><asp:ListItem Value="">语种</asp:ListItem><asp:ListItem>英语</asp:ListItem><asp:ListItem>日语</asp:ListItem><asp:ListItem>法语</asp:ListItem><asp:ListItem>德语</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList><asp:DropDownList ID="DropDownList26" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>一般</asp:ListItem><asp:ListItem>良好</asp:ListItem><asp:ListItem>熟练</asp:ListItem><asp:ListItem>精通</asp:ListItem></asp:DropDownList><br />
<asp:DropDownList ID="DropDownList27" runat="server"><asp:ListItem Value="">语种</asp:ListItem><asp:ListItem>英语</asp:ListItem><asp:ListItem>日语</asp:ListItem><asp:ListItem>法语</asp:ListItem><asp:ListItem>德语</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList><asp:DropDownList ID="DropDownList28" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>一般</asp:ListItem><asp:ListItem>良好</asp:ListItem><asp:ListItem>熟练</asp:ListItem><asp:ListItem>精通</asp:ListItem></asp:DropDownList><br />
英语等级：<asp:DropDownList ID="DropDownList29" runat="server"><asp:ListItem>无</asp:ListItem><asp:ListItem>四级</asp:ListItem><asp:ListItem>六级</asp:ListItem><asp:ListItem>专业四级</asp:ListItem><asp:ListItem>专业八级</asp:ListItem></asp:DropDownList> 英语口语：<asp:DropDownList ID="DropDownList30" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>一般</asp:ListItem><asp:ListItem>良好</asp:ListItem><asp:ListItem>熟练</asp:ListItem><asp:ListItem>精通</asp:ListItem></asp:DropDownList><br />
<h4>简历附件</h4>
<asp:TextBox ID="fujinabak" runat="server" Visible="false" /><asp:FileUpload ID="FileUpload1" runat="server" /><asp:Label ID="fabuMsg" runat="server" Text="（jpg、gif、png、bmp 图片，200K 以内）" /><asp:Label ID="fujian" runat="server" /><br />
<asp:Button ID="Button1" runat="server" Text="保存简历" OnClick="Button1_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
<script type="text/javascript" src="/arearJs/Area.js"></script>
<script type="text/javascript" src="/arearJs/TradeClass.js"></script>
<script type="text/javascript" src="/arearJs/Picker.js"></script>
<script type="text/javascript">pickArea('prov', 'city'); pickArea('prov1', 'city1'); pickArea('prov2', 'city2'); pickArea('prov3', 'city3'); pickTrade();</script>
</body>
</html>
