<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.EmploymentMangment" %>
<%@ Register TagPrefix="uc" TagName="OtherData" Src="~/controls/OtherData.ascx" %>
<uc:OtherData ID="OtherData1" runat="server" /><br />
<asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="YX_Name">姓名</asp:ListItem><asp:ListItem Value="YX_MingCheng">简历名称</asp:ListItem><asp:ListItem Value="YX_UserName">用户名</asp:ListItem></asp:DropDownList><asp:TextBox ID="txtKey" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDeleting="GridView1_RowDeleting" OnRowDeleted="GridView1_RowDeleted" OnPageIndexChanging="GridView1_PageIndexChanging"><Columns>
<asp:TemplateField><ItemTemplate><input type="checkbox" name="chk" value="<%# Eval("YX_ID") %>" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="姓名"><ItemTemplate><%# Eval("YX_Name") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="简历名称"><ItemTemplate><%# Eval("YX_MingCheng") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="所属机构"><ItemTemplate><%# GetName(Eval("YX_UserID").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><a href="EditEmployProfile.aspx?YX_ID=<%# Eval("YX_ID") %>">修改</a></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="删除"><ItemTemplate><asp:LinkButton ID="DELETE" runat="server" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField>
</Columns></asp:GridView>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button2" runat="server" Text="删除所选" CommandName="DelAll" OnClick="BatchOperation_OnClick" OnClientClick="return fill('确定删除吗？')" />
<script type="text/javascript">function fill(m){var v=[],c=document.getElementsByName('chk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('<%= valuelist.ClientID %>').value=v.join(',');return v.length>0&&(!m||confirm(m));}</script>
