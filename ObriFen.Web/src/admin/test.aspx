<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.test" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>类别管理</title>
<script type="text/javascript">
window.onload=function(){var rs=document.getElementById('classdrag').rows,d;for(var i=0;i<rs.length;i++){var r=rs[i];
if(r.id!='0'){r.draggable=true;r.ondragstart=function(e){d=this;e.dataTransfer.setData('text',this.id);};}
r.ondragover=function(e){e.preventDefault();};
r.ondrop=function(e){e.preventDefault();if(!d||d==this)return;var x=new XMLHttpRequest();x.open('GET','dragClassUpdate.ashx?Class_ID='+d.id+'&Parent_ID='+this.id+'&Channel_ID=<%= channelID %>',false);x.send();
if(x.responseText=='1')location.reload();else alert(x.responseText=='2'?'不能移动到该类别自身或其子类别下！':'移动失败！');};}};
</script>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<asp:Literal ID="i1" runat="server" />
<%= channelBar %><br />
拖动类别到另一类别上即移入该类别，拖到表头即成为顶级类别。<br />
<%= allstr %>
</form>
</body>
</html>
