<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.AddShengQing" %>
<!DOCTYPE html>
<html>
<head><title>申请职位</title></head>
<body>
<form id="form1" runat="server">
<h3>申请职位</h3>
<asp:Repeater ID="rptJobList" runat="server"><ItemTemplate>
<p>职位编号：<asp:Label ID="lblID" runat="server" Text='<%# Eval("YX_ID") %>' /> 职位名称：<%# Eval("YX_JobName") %></p>
</ItemTemplate></asp:Repeater>
<%= ShowPageText %>
<h4>选择简历</h4>
<asp:Repeater ID="rptResume" runat="server"><ItemTemplate>
<label><input type="radio" name="jl" value="<%# Eval("YX_ID") %>" onclick="document.getElementById('HiddenField1').value=this.value" /><%# Eval("YX_MingCheng") %></label><br />
</ItemTemplate></asp:Repeater>
<asp:Label ID="NoResume" runat="server" />
<asp:HiddenField ID="HiddenField1" runat="server" />
<br />求职信标题：<asp:TextBox ID="txtTitle" runat="server" />
<br />求职信内容：<asp:TextBox ID="txtInfor" runat="server" TextMode="MultiLine" />
<br /><asp:Button ID="btnSubmit" runat="server" Text="提交申请" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
