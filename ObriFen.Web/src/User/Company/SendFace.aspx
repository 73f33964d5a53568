<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Company.PageBase" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack) return;
        faceTemp.DataSource = ObriFen.DBUtility.SqlHelper.ExecuteDataSet(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text,
            "select YX_ID,YX_Title from YX_FaceTemplate where YX_CompanyID=@id", new System.Data.SqlClient.SqlParameter("@id", userid));
        faceTemp.DataBind();
        faceTemp.Items.Insert(0, new ListItem("不使用模板", "0"));
    }
    protected void faceTemp_SelectedIndexChanged(object sender, EventArgs e)
    {
        System.Data.DataSet ds = ObriFen.DBUtility.SqlHelper.ExecuteDataSet(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text,
            "select YX_Title,YX_Content from YX_FaceTemplate where YX_ID=@id and YX_CompanyID=@com", new System.Data.SqlClient.SqlParameter("@id", faceTemp.SelectedValue), new System.Data.SqlClient.SqlParameter("@com", userid));
        if (ds.Tables[0].Rows.Count == 0) return;
        title.Text = ds.Tables[0].Rows[0][0].ToString();
        content.Text = ds.Tables[0].Rows[0][1].ToString();
    }
    protected void sendBtn_Click(object sender, EventArgs e)
    {
        int id;
        if (title.Text == "" || content.Text == "")
            ObriFen.Common.alert.showOnly("请填写面试通知的标题和内容！");
        else if (int.TryParse(Request.QueryString["id"], out id) && (int)ObriFen.DBUtility.SqlHelper.ExecuteScalar(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text,
            "select count(*) from view_resume_job_jianli where YX_ID=@id and YX_CompanyID=@com", new System.Data.SqlClient.SqlParameter("@id", id), new System.Data.SqlClient.SqlParameter("@com", userid)) > 0
            && new ObriFen.BLL.YX_Resume().Update(id, title.Text, content.Text) > 0)
        {
            // 记入个人的面试通知（YX_WorkShenQing 类型 3）
            System.Data.DataRow row = ObriFen.DBUtility.SqlHelper.ExecuteDataSet(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text,
                "select v.YX_JobID, v.YX_JobName, v.YX_AddTime, j.YX_AddTime, g.YX_UserName from view_resume_job_jianli v join YX_Job j on v.YX_JobID = j.YX_ID join YX_GeRenInfo g on v.YX_UserID = g.YX_ID where v.YX_ID = @id",
                new System.Data.SqlClient.SqlParameter("@id", id)).Tables[0].Rows[0];
            ObriFen.Model.YX_WorkShenQing notice = new ObriFen.Model.YX_WorkShenQing();
            notice.YX_JobID = (int)row[0];
            notice.YX_ZhiWeiName = row[1].ToString();
            notice.YX_CompanyName = new ObriFen.BLL.Enterprise().EnterpriseInfo_Select(userid).Name;
            notice.YX_ShengQingTime = (DateTime)row[2];
            notice.YX_FaBu = (DateTime)row[3];
            notice.YX_UserName = row[4].ToString();
            notice.YX_Type = 3;
            new ObriFen.BLL.YX_WorkShenQing().Add(notice);
            ObriFen.Common.alert.showAndGo("发送成功！", "ComFace_Manage.aspx");
        }
        else
            ObriFen.Common.alert.showOnly("发送失败！");
    }
</script>
<html><head><title>发送面试通知</title></head><body>
<form id="form1" runat="server">
面试通知模板：<asp:DropDownList ID="faceTemp" runat="server" DataTextField="YX_Title" DataValueField="YX_ID" AutoPostBack="true" OnSelectedIndexChanged="faceTemp_SelectedIndexChanged" /><br />
标题：<asp:TextBox ID="title" runat="server" /><br />
内容：<asp:TextBox ID="content" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="sendBtn" runat="server" Text="发送" OnClick="sendBtn_Click" />
</form>
</body></html>
