<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.ViewSeachJL" %>
<html><head><title>查看简历</title></head><body>
<form id="form1" runat="server">
<asp:LinkButton ID="scJL" runat="server" OnClick="scJL_Click">收藏此简历</asp:LinkButton> <asp:LinkButton ID="sendFace" runat="server" OnClick="sendFace_Click">发送面试通知</asp:LinkButton><br />
<asp:Label ID="tupian" runat="server" /><br />
简历名称：<asp:Label ID="jlName" runat="server" /><br />
姓名：<asp:Label ID="userName" runat="server" /><br />
性别：<asp:Label ID="sex" runat="server" /><br />
出生日期：<asp:Label ID="born" runat="server" /><br />
民族：<asp:Label ID="mc" runat="server" /><br />
学历：<asp:Label ID="xueli" runat="server" /><br />
户口所在地：<asp:Label ID="hukou" runat="server" /><br />
现居住地：<asp:Label ID="nowaddr" runat="server" /><br />
政治面貌：<asp:Label ID="zzmm" runat="server" /><br />
联系方式：<asp:Label ID="contact" runat="server" /><br />
电子邮箱：<asp:Label ID="email" runat="server" /><br />
个人主页：<asp:Label ID="gerenjianli" runat="server" /><br />
求职状态：<asp:Label ID="qzstatus" runat="server" /><br />
期望行业：<asp:Label ID="qwhy" runat="server" /><br />
期望职业：<asp:Label ID="qwzy" runat="server" /><br />
期望工作地区：<asp:Label ID="qwdq" runat="server" /><br />
到岗时间：<asp:Label ID="qwdgdate" runat="server" /><br />
期望月薪：<asp:Label ID="qwyx" runat="server" /><br />
毕业学校：<asp:Label ID="studysch" runat="server" /><br />
专业类别：<asp:Label ID="studylb" runat="server" /><br />
专业名称：<asp:Label ID="studyzy" runat="server" /><br />
入学时间：<asp:Label ID="studystart" runat="server" /><br />
毕业时间：<asp:Label ID="studyend" runat="server" /><br />
外语等级：<asp:Label ID="studyEn" runat="server" /><br />
英语口语：<asp:Label ID="studyEnk" runat="server" /><br />
专业描述：<asp:Label ID="eduDes" runat="server" /><br />
工作经历：<asp:Label ID="jinli" runat="server" /><br />
自我评价：<asp:Label ID="ownpinjia" runat="server" /><br />
<asp:Label ID="jlfujian" runat="server" />
</form>
</body></html>
