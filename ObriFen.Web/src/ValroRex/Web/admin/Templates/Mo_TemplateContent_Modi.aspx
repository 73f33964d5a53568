<%@ Page Language="C#" AutoEventWireup="true" Inherits="ValroRex.Web.admin.Templates.Mo_TemplateContent_Modi" %>
<html>
<head runat="server"><title>修改模板内容</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="msg" runat="server" /><br />
模板名称：<asp:TextBox ID="MO_Name" runat="server" /><br />
模板方案：<asp:DropDownList ID="TP_List" runat="server" /> <asp:Label ID="msgkind" runat="server" /><br />
频道编号：<input name="channel" value="<%= Request["channel"] ?? channelBak.Value %>" /><input type="hidden" id="channelBak" runat="server" />
类型编号：<input name="type" value="<%= Request["type"] ?? typeBak.Value %>" /><input type="hidden" id="typeBak" runat="server" /><br />
<asp:CheckBox ID="isDefault" runat="server" Text="使用此模板" /><br />
模板内容：<br /><asp:TextBox ID="templateContent" runat="server" TextMode="MultiLine" Rows="15" Columns="80" /><br />
<asp:Button ID="ModiBtn" runat="server" Text="修改" OnClick="ModiBtn_Click" />
<asp:Button ID="viewBtn" runat="server" Text="预览" OnClick="viewBtn_Click" OnClientClick="var f=document.getElementById('pv');f.ProgrammeContent.value=document.getElementById('templateContent').value;f.submit();return false;" />
<asp:Label ID="msgbtn" runat="server" />
</form>
<form id="pv" method="post" action="../../../../admin/Templates/Mo_ViewTemplateContent.aspx" target="_blank"><input type="hidden" name="ProgrammeContent" /></form>
</body>
</html>
