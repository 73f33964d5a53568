<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.CourseAdmin" %>
<asp:SqlDataSource ID="dsCourse" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionStringLocalTransactionHr %>" SelectCommand="select * from YX_Training order by yx_id desc" />
<table>
<tr><th>课程</th><th>培训类别</th><th>价格</th><th>状态</th><th>操作</th></tr>
<asp:Repeater ID="rptCourse" runat="server" DataSourceID="dsCourse"><ItemTemplate>
<tr><td><%# Eval("YX_Curricula") %></td><td><%# Eval("YX_TypeID") %></td><td><%# Eval("yx_Price") %></td>
<td><%# Eval("yx_status").ToString() == "1" ? "已审核" : "未审核" %> <a href="Handler1.ashx?clientId=<%# Eval("yx_id") %>&amp;status=<%# Eval("yx_status") %>"><%# Eval("yx_status").ToString() == "1" ? "取消审核" : "审核" %></a></td>
<td><a href="CouseModify.aspx?yx_id=<%# Eval("yx_id") %>">修改</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
