<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.Add_Channel" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>添加频道</title>
<script type="text/javascript">
function $(id){return document.getElementById(id);}
function LookUpName(){if($('channelName').value!='')CallServer($('channelName').value,'');}
function RecServer(r){$('nameMsg').innerHTML=r=='no'?'该频道名称已存在！':'';}
function checkDir(v){if(v=='')return;var x=new XMLHttpRequest();x.open('GET','CheckChannelDir.ashx?Dir='+encodeURIComponent(v),false);x.send();$('checkDirTemp').value=x.responseText;$('dirMsg').innerHTML=x.responseText=='0'?'该目录已存在！':'';}
function onChangeFun(v){$('lstTep').style.display=$('cntTep').style.display=v=='0'?'':'none';}
function onChangeType(v){$('inPart').style.display=v=='in'?'':'none';$('outPart').style.display=v=='in'?'none':'';}
function checkSubmit(){if($('channelName').value==''||$('chnDir').value==''){alert('请填写频道名称和目录！');return false;}if($('checkDirTemp').value=='0'){alert('该目录已存在！');return false;}return true;}
function cannel(){location.href='Channel_List.aspx';return false;}
</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<a href="Channel_List.aspx">频道列表</a><br />
频道名称：<asp:TextBox ID="channelName" runat="server" /> <span id="nameMsg"></span><input type="hidden" id="checkDirTemp" runat="server" /><br />
频道简称：<asp:TextBox ID="channelShortName" runat="server" /><br />
频道目录：<asp:TextBox ID="chnDir" runat="server" /> <span id="dirMsg"></span><br />
频道类型：<asp:DropDownList ID="channelType" runat="server"><asp:ListItem Value="0">文章频道</asp:ListItem><asp:ListItem Value="1">系统单页</asp:ListItem></asp:DropDownList><br />
<asp:CheckBox ID="isOpen" runat="server" Checked="true" Text="开启" /><br />
<input type="radio" id="channelIn" name="chnInOut" value="in" runat="server" checked="true" />内部频道
<input type="radio" id="channelOut" name="chnInOut" value="out" runat="server" />外部频道<br />
<div id="inPart">
首页模板：<input name="chndefTep" id="chndefTep" /> <input type="button" value="选择" onclick="window.open('../ObriFen/admin/selecttemplate1.aspx','chndefTep')" /><br />
<span id="lstTep">列表页模板：<input name="chnlstTep" id="chnlstTep" /> <input type="button" value="选择" onclick="window.open('../ObriFen/admin/selecttemplate1.aspx','chnlstTep')" /><br /></span>
<span id="cntTep">内容页模板：<input name="chncntTep" id="chncntTep" /> <input type="button" value="选择" onclick="window.open('../ObriFen/admin/selecttemplate1.aspx','chncntTep')" /><br /></span>
</div>
<div id="outPart" style="display:none">链接地址：<asp:TextBox ID="linkUrl" runat="server" /></div>
频道说明：<asp:TextBox ID="channelNote" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="chnAdd" runat="server" Text="添加" OnClick="chnAdd_Click" />
<asp:Button ID="chnCancel" runat="server" Text="取消" />
</form>
</body>
</html>
