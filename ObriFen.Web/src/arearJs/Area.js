<!-- 
var provinceName = ["北京","上海","广东","四川"];
var provinceInt = [1,2,3,4];
var city1=["东城区","海淀区"];
var city2=["浦东新区","徐汇区"];
var city3=["广州","深圳"];
var city4=["成都","绵阳"];
var cityint1=[1,2];
var cityint2=[3,4];
var cityint3=[5,6];
var cityint4=[7,8];
function province(provid,obj){ 
var e = document.getElementById(obj); 
for (var i=0; i<provinceName.length; i++){ 
e.options.add(new Option(provinceName[i], provinceInt[i])); 
if (provinceInt[i] == provid) e.selectedIndex=i+1;//设置初始值 
} 
} 
function cityName(n,cityid,obj){ 
var e = document.getElementById(obj); 
document.getElementById(obj).length=0; 
e.options.add(new Option('请选择所在城市','0'));if (n == 0) return; 
var a = eval('city'+ n); 
var b = eval('cityint'+ n); 
for (var i=0; i<a.length; i++){ 
e.options.add(new Option(a[i], b[i])); 
if (b[i] == cityid) e.selectedIndex=i+1; 
} 
} 
--> 
