<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.SearWorkResult" %>
<%@ Register TagPrefix="uc" TagName="allHead" Src="~/controls/allHead.ascx" %>
<%@ Register TagPrefix="uc" TagName="allBottom" Src="~/controls/allBottom.ascx" %>
<%@ Register TagPrefix="uc" TagName="GeRenLeft" Src="~/User/Person/GeRenLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="TuiChu" Src="~/User/Person/TuiChu.ascx" %>
<!DOCTYPE html>
<html>
<head><title>职位搜索结果</title>
<script type="text/javascript">
function selJobs(u){var v=[],c=document.getElementsByName('VanID');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);if(v.length==0){alert('请选择职位');return;}if(u=='AddShouChang.aspx')window.open(u+'?VanID='+v.join(','));else location.href=u+'?VanID='+v.join(',');}
</script>
</head>
<body>
<form id="form2" runat="server">
<uc:allHead ID="allHead1" runat="server" />
<uc:GeRenLeft ID="GeRenLeft1" runat="server" />
<uc:TuiChu ID="TuiChu1" runat="server" />
<h3>职位搜索结果</h3>
<table>
<tr><th></th><th>职位名称</th><th>公司</th><th>工作地区</th><th>工作经验</th><th>学历</th><th>发布时间</th><th></th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="VanID" value="<%# Eval("YX_ID") %>" /></td><td><a href="JobView.aspx?jobID=<%# Eval("YX_ID") %>" target="_blank"><%# Eval("YX_JobName") %></a></td><td><%# YX_CompanyID(Eval("YX_CompanyID").ToString()) %></td><td><%# ShowAdrr(Eval("YX_Address").ToString()) %></td><td><%# YX_Experience(Eval("YX_Experience").ToString()) %></td><td><%# Xueli(Eval("YX_Schoolage").ToString()) %></td><td><%# Eval("YX_AddTime", "{0:yyyy-MM-dd}") %></td><td><%# Interview(Eval("YX_Type"), Eval("YX_ID")) %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<%= ShowPageText %><br />
<input type="button" value="收藏选中职位" onclick="selJobs('AddShouChang.aspx')" /> <input type="button" value="申请选中职位" onclick="selJobs('AddShengQing.aspx')" />
<uc:allBottom ID="allBottom1" runat="server" />
</form>
</body>
</html>
