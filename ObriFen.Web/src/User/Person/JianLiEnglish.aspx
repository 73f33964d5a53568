<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.JianLiEnglish" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="GeRenLeft" Src="~/User/Person/GeRenLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="TuiChu" Src="~/User/Person/TuiChu.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>English Resume</title>
<script type="text/javascript">
function checkDateTime(o){if(o.value!=''&&isNaN(Date.parse(o.value.replace(/-/g,'/'))))alert('Invalid date');}
function isNumber(v){if(isNaN(v))alert('Please enter a number');}
function isAlert(m){return confirm(m);}
</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc:allHead ID="allHead1" runat="server" />
<uc:GeRenLeft ID="GeRenLeft1" runat="server" />
<uc:TuiChu ID="TuiChu1" runat="server" />
<h3>English Resume</h3>
Resume title: <asp:TextBox ID="TextBox19" runat="server" /><br />
Name: <asp:TextBox ID="TextBox1" runat="server" /><br />
Gender: <asp:RadioButton ID="RadioButton1" runat="server" GroupName="sex" Text="Male" /><asp:RadioButton ID="RadioButton2" runat="server" GroupName="sex" Text="Female" /><br />
Photo: <asp:Image ID="Image1" runat="server" AlternateText="Photo" /><br />
Date of birth: <asp:TextBox ID="TextBox2" runat="server" /><br />
Education: <asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="">Select</asp:ListItem><asp:ListItem Value="高中">Senior High</asp:ListItem><asp:ListItem Value="中专">Technical School</asp:ListItem><asp:ListItem Value="大专">Associate</asp:ListItem><asp:ListItem Value="本科">Bachelor</asp:ListItem><asp:ListItem Value="硕士">Master</asp:ListItem><asp:ListItem Value="博士">Doctor</asp:ListItem></asp:DropDownList><br />
Location: <select id="prov" name="prov" onchange="cityName(this.value,0,'city')"><option value="0">Province</option></select><select id="city" name="city"><option value="0">City</option></select><input type="hidden" id="provBak" runat="server" /><input type="hidden" id="cityBak" runat="server" /><br />
Contact: <asp:DropDownList ID="DropDownList4" runat="server"><asp:ListItem Value="手机">Mobile</asp:ListItem><asp:ListItem Value="固定电话">Phone</asp:ListItem><asp:ListItem Value="QQ">QQ</asp:ListItem><asp:ListItem Value="MSN">MSN</asp:ListItem></asp:DropDownList><asp:TextBox ID="TextBox3" runat="server" /><br />
Job status: <asp:DropDownList ID="DropDownList5" runat="server"><asp:ListItem Value="">Select</asp:ListItem><asp:ListItem Value="正在找工作">Looking for a job</asp:ListItem><asp:ListItem Value="在职考虑换工作">Employed, open to offers</asp:ListItem><asp:ListItem Value="暂不找工作">Not looking</asp:ListItem></asp:DropDownList><br />
<asp:CheckBox ID="CheckBox1" runat="server" Text="Show photo in resume" /><br />
Graduated: <asp:DropDownList ID="DropDownList6" runat="server"><asp:ListItem Value="0">Year</asp:ListItem><asp:ListItem>1970</asp:ListItem><asp:ListItem>1971</asp:ListItem><asp:ListItem>1972</asp:ListItem><asp:ListItem>1973</asp:ListItem><asp:ListItem>1974</asp:ListItem><asp:ListItem>1975</asp:ListItem><asp:ListItem>1976</asp:ListItem><asp:ListItem>1977</asp:ListItem><asp:ListItem>1978</asp:ListItem><asp:ListItem>1979</asp:ListItem><asp:ListItem>1980</asp:ListItem><asp:ListItem>1981</asp:ListItem><asp:ListItem>1982</asp:ListItem><asp:ListItem>1983</asp:ListItem><asp:ListItem>1984</asp:ListItem><asp:ListItem>1985</asp:ListItem><asp:ListItem>1986</asp:ListItem><asp:ListItem>1987</asp:ListItem><asp:ListItem>1988</asp:ListItem><asp:ListItem>1989</asp:ListItem><asp:ListItem>1990</asp:ListItem><asp:ListItem>1991</asp:ListItem><asp:ListItem>1992</asp:ListItem><asp:ListItem>1993</asp:ListItem><asp:ListItem>1994</asp:ListItem><asp:ListItem>1995</asp:ListItem><asp:ListItem>1996</asp:ListItem><asp:ListItem>1997</asp:ListItem><asp:ListItem>1998</asp:ListItem><asp:ListItem>1999</asp:ListItem><asp:ListItem>2000</asp:ListItem><asp:ListItem>2001</asp:ListItem><asp:ListItem>2002</asp:ListItem><asp:ListItem>2003</asp:ListItem><asp:ListItem>2004</asp:ListItem><asp:ListItem>2005</asp:ListItem><asp:ListItem>2006</asp:ListItem><asp:ListItem>2007</asp:ListItem><asp:ListItem>2008</asp:ListItem><asp:ListItem>2009</asp:ListItem><asp:ListItem>2010</asp:ListItem><asp:ListItem>2011</asp:ListItem><asp:ListItem>2012</asp:ListItem><asp:ListItem>2013</asp:ListItem><asp:ListItem>2014</asp:ListItem><asp:ListItem>2015</asp:ListItem><asp:ListItem>2016</asp:ListItem><asp:ListItem>2017</asp:ListItem><asp:ListItem>2018</asp:ListItem><asp:ListItem>2019</asp:ListItem><asp:ListItem>2020</asp:ListItem><asp:ListItem>2021</asp:ListItem><asp:ListItem>2022</asp:ListItem><asp:ListItem>2023</asp:ListItem><asp:ListItem>2024</asp:ListItem><asp:ListItem>2025</asp:ListItem><asp:ListItem>2026</asp:ListItem><asp:ListItem>2027</asp:ListItem><asp:ListItem>2028</asp:ListItem><asp:ListItem>2029</asp:ListItem><asp:ListItem>2030</asp:ListItem></asp:DropDownList><asp:DropDownList ID="DropDownList7" runat="server"><asp:ListItem Value="0">Month</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><br />
ID: <asp:DropDownList ID="DropDownList31" runat="server"><asp:ListItem Value="身份证">ID Card</asp:ListItem><asp:ListItem Value="护照">Passport</asp:ListItem><asp:ListItem Value="军官证">Military ID</asp:ListItem><asp:ListItem Value="其他">Other</asp:ListItem></asp:DropDownList><asp:TextBox ID="TextBox4" runat="server" /><br />
Marital status: <asp:DropDownList ID="DropDownList8" runat="server"><asp:ListItem Value="未婚">Single</asp:ListItem><asp:ListItem Value="已婚">Married</asp:ListItem><asp:ListItem Value="保密">Secret</asp:ListItem></asp:DropDownList><br />
Nationality: <asp:TextBox ID="TextBox5" runat="server" /> Ethnic group: <asp:TextBox ID="TextBox22" runat="server" /><br />
Political status: <asp:DropDownList ID="DropDownList9" runat="server"><asp:ListItem Value="群众">Non-party</asp:ListItem><asp:ListItem Value="团员">League Member</asp:ListItem><asp:ListItem Value="党员">Party Member</asp:ListItem><asp:ListItem Value="其他">Other</asp:ListItem></asp:DropDownList><br />
Registered residence: <select id="prov1" name="prov1" onchange="cityName(this.value,0,'city1')"><option value="0">Province</option></select><select id="city1" name="city1"><option value="0">City</option></select><input type="hidden" id="prov1Bak" runat="server" /><input type="hidden" id="city1Bak" runat="server" /><br />
Postcode: <asp:TextBox ID="TextBox6" runat="server" /> Address: <asp:TextBox ID="TextBox7" runat="server" /><br />
E-mail: <asp:TextBox ID="TextBox20" runat="server" /><br />
Other contacts: <asp:DropDownList ID="DropDownList13" runat="server"><asp:ListItem Value="手机">Mobile</asp:ListItem><asp:ListItem Value="固定电话">Phone</asp:ListItem><asp:ListItem Value="QQ">QQ</asp:ListItem><asp:ListItem Value="MSN">MSN</asp:ListItem></asp:DropDownList><asp:TextBox ID="TextBox8" runat="server" /> <asp:DropDownList ID="DropDownList10" runat="server"><asp:ListItem Value="手机">Mobile</asp:ListItem><asp:ListItem Value="固定电话">Phone</asp:ListItem><asp:ListItem Value="QQ">QQ</asp:ListItem><asp:ListItem Value="MSN">MSN</asp:ListItem></asp:DropDownList><asp:TextBox ID="TextBox9" runat="server" /><br />
Homepage: <asp:TextBox ID="TextBox10" runat="server" /><br />
Self-assessment: <asp:TextBox ID="TextBox11" runat="server" TextMode="MultiLine" /><br />
<h4>Career objective</h4>
Job type: <asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem>Intern</asp:ListItem><asp:ListItem>Full Time</asp:ListItem><asp:ListItem>Part Time</asp:ListItem><asp:ListItem>No-restrict</asp:ListItem></asp:RadioButtonList><br />
Industry: <asp:DropDownList ID="DropDownList15" runat="server"><asp:ListItem Value="0">Select</asp:ListItem><asp:ListItem Value="1">IT/Internet</asp:ListItem><asp:ListItem Value="2">Sales/Marketing</asp:ListItem><asp:ListItem Value="3">Finance/Accounting</asp:ListItem></asp:DropDownList> Occupation: <asp:DropDownList ID="DropDownList16" runat="server"><asp:ListItem Value="0">Select</asp:ListItem><asp:ListItem Value="1">Software Engineer</asp:ListItem><asp:ListItem Value="2">Web Designer</asp:ListItem><asp:ListItem Value="3">Sales Representative</asp:ListItem><asp:ListItem Value="4">Marketing Specialist</asp:ListItem><asp:ListItem Value="5">Accountant</asp:ListItem><asp:ListItem Value="6">Cashier</asp:ListItem></asp:DropDownList><br />
Desired location: <select id="prov2" name="prov2" onchange="cityName(this.value,0,'city2')"><option value="0">Province</option></select><select id="city2" name="city2"><option value="0">City</option></select><input type="hidden" id="prov2Bak" runat="server" /><input type="hidden" id="city2Bak" runat="server" /><br />
Available from: <asp:TextBox ID="TextBox12" runat="server" /><br />
Expected salary: <asp:DropDownList ID="DropDownList20" runat="server"><asp:ListItem Value="面议">Negotiable</asp:ListItem><asp:ListItem Value="1000以下">Below 1000</asp:ListItem><asp:ListItem Value="1000-2000">1000-2000</asp:ListItem><asp:ListItem Value="2000-3000">2000-3000</asp:ListItem><asp:ListItem Value="3000-5000">3000-5000</asp:ListItem><asp:ListItem Value="5000-8000">5000-8000</asp:ListItem><asp:ListItem Value="8000以上">Above 8000</asp:ListItem></asp:DropDownList><br />
<h4>Work experience</h4>
<asp:TextBox ID="TextBox13" runat="server" TextMode="MultiLine" /><br />
Years of experience: <asp:TextBox ID="TextBox21" runat="server" /><br />
<h4>Education</h4>
School: <asp:TextBox ID="TextBox14" runat="server" /><br />
From: <asp:TextBox ID="TextBox15" runat="server" /> To: <asp:TextBox ID="TextBox16" runat="server" /><br />
Major: <asp:TextBox ID="TextBox17" runat="server" /><br />
School location: <select id="prov3" name="prov3" onchange="cityName(this.value,0,'city3')"><option value="0">Province</option></select><select id="city3" name="city3"><option value="0">City</option></select><input type="hidden" id="prov3Bak" runat="server" /><input type="hidden" id="city3Bak" runat="server" /><br />
Major description: <asp:TextBox ID="TextBox18" runat="server" TextMode="MultiLine" /><br />
<h4>Languages</h4>
<asp:DropDownList ID="DropDownList24" runat="server"><asp:ListItem Value="">Language</asp:ListItem><asp:ListItem Value="英语">English</asp:ListItem><asp:ListItem Value="日语">Japanese</asp:ListItem><asp:ListItem Value="法语">French</asp:ListItem><asp:ListItem Value="德语">German</asp:ListItem><asp:ListItem Value="其他">Other</asp:ListItem></asp:DropDownList><asp:DropDownList ID="DropDownList25" runat="server"><asp:ListItem Value="不限">Any</asp:ListItem><asp:ListItem Value="一般">Fair</asp:ListItem><asp:ListItem Value="良好">Good</asp:ListItem><asp:ListItem Value="熟练">Skilled</asp:ListItem><asp:ListItem Value="精通">Fluent</asp:ListItem></asp:DropDownList><br />
<asp:DropDownList ID="DropDownList18" runat="server"><asp:ListItem Value="">Language</asp:ListItem><asp:ListItem Value="英语">English</asp:ListItem><asp:ListItem Value="日语">Japanese</asp:ListItem><asp:ListItem Value="法语">French</asp:ListItem><asp:ListItem Value="德语">German</asp:ListItem><asp:ListItem Value="其他">Other</asp:ListItem></asp:DropDownList><asp:DropDownList ID="DropDownList26" runat="server"><asp:ListItem Value="不限">Any</asp:ListItem><asp:ListItem Value="一般">Fair</asp:ListItem><asp:ListItem Value="良好">Good</asp:ListItem><asp:ListItem Value="熟练">Skilled</asp:ListItem><asp:ListItem Value="精通">Fluent</asp:ListItem></asp:DropDownList><br />
<asp:DropDownList ID="DropDownList27" runat="server"><asp:ListItem Value="">Language</asp:ListItem><asp:ListItem Value="英语">English</asp:ListItem><asp:ListItem Value="日语">Japanese</asp:ListItem><asp:ListItem Value="法语">French</asp:ListItem><asp:ListItem Value="德语">German</asp:ListItem><asp:ListItem Value="其他">Other</asp:ListItem></asp:DropDownList><asp:DropDownList ID="DropDownList28" runat="server"><asp:ListItem Value="不限">Any</asp:ListItem><asp:ListItem Value="一般">Fair</asp:ListItem><asp:ListItem Value="良好">Good</asp:ListItem><asp:ListItem Value="熟练">Skilled</asp:ListItem><asp:ListItem Value="精通">Fluent</asp:ListItem></asp:DropDownList><br />
English level: <asp:DropDownList ID="DropDownList29" runat="server"><asp:ListItem Value="无">None</asp:ListItem><asp:ListItem Value="四级">CET-4</asp:ListItem><asp:ListItem Value="六级">CET-6</asp:ListItem><asp:ListItem Value="专业四级">TEM-4</asp:ListItem><asp:ListItem Value="专业八级">TEM-8</asp:ListItem></asp:DropDownList> Spoken English: <asp:DropDownList ID="DropDownList30" runat="server"><asp:ListItem Value="不限">Any</asp:ListItem><asp:ListItem Value="一般">Fair</asp:ListItem><asp:ListItem Value="良好">Good</asp:ListItem><asp:ListItem Value="熟练">Skilled</asp:ListItem><asp:ListItem Value="精通">Fluent</asp:ListItem></asp:DropDownList><br />
<h4>Attachment</h4>
<asp:TextBox ID="fujinabak" runat="server" Visible="false" /><asp:FileUpload ID="FileUpload1" runat="server" /><asp:Label ID="fabuMsg" runat="server" Text="(jpg, gif, png or bmp picture, up to 200K)" /><asp:Label ID="fujian" runat="server" /><br />
<asp:Button ID="Button1" runat="server" Text="Save" OnClick="Button1_Click" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
<script type="text/javascript" src="/arearJs/Area.js"></script>
<script type="text/javascript" src="/arearJs/Picker.js"></script>
<script type="text/javascript">pickArea('prov', 'city'); pickArea('prov1', 'city1'); pickArea('prov2', 'city2'); pickArea('prov3', 'city3');</script>
</body>
</html>
