<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.admin.EnvironmentInfo" %>
<%@ Register TagPrefix="uc" TagName="AdminValidate" Src="~/admin/AdminValidate.ascx" %>
<html>
<head runat="server"><title>服务器环境检测</title></head>
<body>
<form id="form1" runat="server">
<uc:AdminValidate ID="AdminValidate1" runat="server" />
<table>
<tr><td>服务器名称</td><td><asp:Label ID="SERVER_NAME" runat="server" /></td></tr>
<tr><td>机器名</td><td><asp:Label ID="MachineName" runat="server" /></td></tr>
<tr><td>服务器IP</td><td><asp:Label ID="LOCAL_ADDR" runat="server" /></td></tr>
<tr><td>端口</td><td><asp:Label ID="SERVER_PORT" runat="server" /></td></tr>
<tr><td>服务器时间</td><td><asp:Label ID="ServerDateTime" runat="server" /></td></tr>
<tr><td>服务器软件</td><td><asp:Label ID="SERVER_SOFTWARE" runat="server" /></td></tr>
<tr><td>脚本超时时间</td><td><asp:Label ID="ScriptTimeout" runat="server" /></td></tr>
<tr><td>站点物理路径</td><td><asp:Label ID="APPL_PHYSICAL_PATH" runat="server" /></td></tr>
<tr><td>操作系统</td><td><asp:Label ID="OS" runat="server" /></td></tr>
<tr><td>浏览器</td><td><asp:Label ID="ServerView" runat="server" /></td></tr>
<tr><td>运行环境</td><td><asp:Label ID="runtime" runat="server" /></td></tr>
<tr><td>.NET版本</td><td><asp:Label ID="netV" runat="server" /></td></tr>
<tr><td>数据库访问组件</td><td><asp:Label ID="access" runat="server" /></td></tr>
<tr><td>FSO文本文件读写</td><td><asp:Label ID="fso" runat="server" /></td></tr>
<tr><td>CDONTS发信</td><td><asp:Label ID="sendmail" runat="server" /></td></tr>
<tr><td>JMail发信</td><td><asp:Label ID="jmail" runat="server" /></td></tr>
<tr><td>LyfUpload上传组件</td><td><asp:Label ID="lyupload" runat="server" /></td></tr>
<tr><td>ASPUpload上传组件</td><td><asp:Label ID="aspupload" runat="server" /></td></tr>
<tr><td>ASPEmail发信</td><td><asp:Label ID="aspemail" runat="server" /></td></tr>
<tr><td>aspcn上传组件</td><td><asp:Label ID="aspcn" runat="server" /></td></tr>
<tr><td>Session数量</td><td><asp:Label ID="sessioncount" runat="server" /></td></tr>
<tr><td>Application数量</td><td><asp:Label ID="appcount" runat="server" /></td></tr>
<tr><td>页面执行时间（毫秒）</td><td><asp:Label ID="fast" runat="server" /></td></tr>
</table>
组件名称：<asp:TextBox ID="other" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="other" ErrorMessage="请输入组件名称" />
<asp:Button ID="checkBtn" runat="server" Text="检测" OnClick="checkBtn_Click" /><br />
<asp:Label ID="checkok" runat="server" />
</form>
</body>
</html>
