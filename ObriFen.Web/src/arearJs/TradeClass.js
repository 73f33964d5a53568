<!-- 
var tradeClassName = ["计算机/互联网","销售/市场","财务/会计"];
var tradeClassInt = [1,2,3];
var tradeClassSecs1=["软件工程师","网页设计"];
var tradeClassSecs2=["销售代表","市场专员"];
var tradeClassSecs3=["会计","出纳"];
var tradeClassSecInt1=[1,2];
var tradeClassSecInt2=[3,4];
var tradeClassSecInt3=[5,6];
function tradeFun(provid){ 
var e = document.getElementById('tradeClass'); 
for (var i=0; i<tradeClassName.length; i++){ 
e.options.add(new Option(tradeClassName[i], tradeClassInt[i])); 
if (tradeClassInt[i] == provid) e.selectedIndex=i+1;//设置初始值 
} 
} 
function tradeSecFun(n,cityid){ 
var e = document.getElementById('tradeClassSec'); 
document.getElementById('tradeClassSec').length=0; 
e.options.add(new Option('请选择职业类别','0'));if (n == 0) return; 
var a = eval('tradeClassSecs'+ n); 
var b = eval('tradeClassSecInt'+ n); 
for (var i=0; i<a.length; i++){ 
e.options.add(new Option(a[i], b[i])); 
if (b[i] == cityid) e.selectedIndex=i+1; 
} 
} 
--> 
