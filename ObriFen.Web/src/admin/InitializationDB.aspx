<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/admin/Admin.master" Inherits="ObriFen.Web.admin.InitializationDB" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Content" runat="server">
<asp:Label ID="msg" runat="server" /><br />
选择要初始化的数据：<br />
<input type="checkbox" name="valuelist" value="config" />网站配置<br />
<input type="checkbox" name="valuelist" value="loginLog" />登录日志<br />
<input type="checkbox" name="valuelist" value="provCity" />省份城市<br />
<input type="checkbox" name="valuelist" value="tradeClass" />行业类别<br />
<input type="checkbox" name="valuelist" value="link" />友情链接<br />
<input type="checkbox" name="valuelist" value="notice" />公告<br />
<input type="checkbox" name="valuelist" value="admin" />管理员<br />
<input type="checkbox" name="valuelist" value="jianli" />简历<br />
<input type="checkbox" name="valuelist" value="zhiwei" />职位<br />
<input type="checkbox" name="valuelist" value="comnews" />企业新闻<br />
<input type="checkbox" name="valuelist" value="zy" />专业<br />
<input type="checkbox" name="valuelist" value="kc" />课程<br />
<input type="checkbox" name="valuelist" value="sxnews" />培训信息<br />
<input type="checkbox" name="valuelist" value="articleClass" />文章栏目与文章<br />
<input type="checkbox" name="valuelist" value="article" />文章<br />
<input type="checkbox" name="valuelist" value="studentnews" />学员信息<br />
<input type="checkbox" name="valuelist" value="geren" />个人会员<br />
<input type="checkbox" name="valuelist" value="com" />企业会员<br />
<input type="checkbox" name="valuelist" value="othercom" />机构会员<br />
<asp:Button ID="Button1" runat="server" Text="初始化选中的数据" OnClick="Button1_Click" OnClientClick="return confirm('确定初始化选中的数据吗？数据将被清空！');" />
<asp:Button ID="Initialization" runat="server" Text="初始化全部数据表" OnClick="Initialization_Click" OnClientClick="return confirm('确定初始化全部数据表吗？所有数据将被清空！');" />
</asp:Content>
