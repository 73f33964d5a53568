function $(id){return document.getElementById(id);}
function load(c){var s=$('classId_droplist'),x=new XMLHttpRequest();s.options.length=0;x.open('GET','Class_Active_Option.ashx?channelId='+c,false);x.send();
var a=x.responseText.split(',');for(var i=0;i<a.length;i++){var p=a[i].split('|');if(p.length==2)s.options.add(new Option(p[0],p[1]));}
s.value=selClass;if(s.selectedIndex<0)s.selectedIndex=0;onChangeVal();}
function onChangeVal(){var s=$('classId_droplist');$('classId_droplistVal').value=s.selectedIndex<0?'':s.value;}
function isNumber(v){if(isNaN(v)){alert('请输入数字！');$('hits_text').value='0';}}
function checkDateTime(o){if(o.value!=''&&isNaN(Date.parse(o.value)))alert('日期格式不正确！');}
function checkVal(){if($('title_text').value==''||$('artDes_text').value==''||$('artKeyword_text').value==''||$('classId_droplistVal').value==''){alert('请填写标题、简介、关键字并选择类别！');return false;}return true;}
