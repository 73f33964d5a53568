<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.InterJobManager1" %>
<%@ Register TagPrefix="uc" TagName="OtherData" Src="~/controls/OtherData.ascx" %>
<p><uc:OtherData ID="OtherData1" runat="server" /></p>
<p><asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="YX_JobName">职位名称</asp:ListItem><asp:ListItem Value="YX_Address">工作地点</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="txtKey" runat="server" /><asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" CausesValidation="false" /></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" EmptyDataText="暂无职位" OnRowDeleting="GridView1_RowDeleting">
<Columns>
<asp:TemplateField><ItemTemplate><input type="checkbox" name="jobChk" value="<%# Eval("YX_ID") %>" onclick="jobList()" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="YX_JobName" HeaderText="职位名称" />
<asp:BoundField DataField="YX_Address" HeaderText="工作地点" />
<asp:BoundField DataField="YX_AddTime" HeaderText="发布时间" DataFormatString="{0:yyyy-MM-dd}" />
<asp:TemplateField><ItemTemplate><asp:HyperLink ID="lnkEdit" runat="server" Text="修改" Visible='<%# Page is ObriFen.Web.admin.InterJobManager %>' NavigateUrl='<%# "~/admin/EditEmployResume.aspx?jobID=" + Eval("YX_ID") + "&userTypeId=" + Eval("YX_Type") %>' /></ItemTemplate></asp:TemplateField>
<asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
</Columns>
</asp:GridView>
<%= ShowPageText %>
<asp:HiddenField ID="valuelist" runat="server" />
<asp:Button ID="Button2" runat="server" Text="删除选中" CommandName="DelAll" OnClick="BatchOperation_OnClick" CausesValidation="false" />
<script type="text/javascript">
function jobList(){var v=[],c=document.getElementsByName('jobChk');for(var i=0;i<c.length;i++)if(c[i].checked)v.push(c[i].value);document.getElementById('<%= valuelist.ClientID %>').value=v.join(',');}
</script>
