/*
 * Fills the company dashboard labels for the logged-in user with the company name, three job
 * counts from PublishJobs.JobReport, the number of resumes sent to the company's jobs of YX_Type
 * 0, and the number of YX_JianliSC rows with ComType 0. Each lookup has its own empty catch, so a
 * failing query leaves only its own label unset and the rest still fill. BindData runs on the
 * first request only, not on postbacks.
 */
namespace ObriFen.Web.User.Company
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using ObriFen.BLL;
    using ObriFen.DBUtility;
    using ObriFen.Web.controls;

    public class Index : PageBase
    {
        protected allBottom allBottom1;
        protected allHead allHead1;
        protected Label dqzwNum;
        protected Label scNum;
        protected UserCount UserCount1;
        protected Label userName;
        protected Label ypNum;
        protected Label zwNum;
        protected Label ztNum;

        public void BindData()
        {
            Enterprise enterprise = new Enterprise();
            try
            {
                this.userName.Text = enterprise.EnterpriseInfo_Select(base.userid).Name;
            }
            catch
            {
            }
            PublishJobs publishJobs = new PublishJobs();
            try
            {
                // The second argument picks which count JobReport returns; the same userid goes to
                // all three calls.
                this.zwNum.Text = publishJobs.JobReport(base.userid, "FnoNum").ToString();
            }
            catch
            {
            }
            try
            {
                this.dqzwNum.Text = publishJobs.JobReport(base.userid, "FendNum").ToString();
            }
            catch
            {
            }
            try
            {
                this.ztNum.Text = publishJobs.JobReport(base.userid, "FpauseNum").ToString();
            }
            catch
            {
            }
            try
            {
                // The join counts only resumes whose job belongs to this company and has YX_Type
                // 0; the (int) cast depends on count(*) coming back as an int.
                int num = (int) SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select count(*) from YX_Resume a inner join YX_Job b on a.YX_JobID=b.YX_ID where b.YX_Type=0 and b.YX_CompanyID=@userid", new SqlParameter[] { new SqlParameter("@userid", base.userid) });
                this.ypNum.Text = num.ToString();
            }
            catch
            {
            }
            try
            {
                // Counts rows for this company with ComType 0; as with the query above, a failure
                // leaves the label untouched.
                int num2 = (int) SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select count(*) from YX_JianliSC where ComType=0 and  Com_ID=@userid", new SqlParameter[] { new SqlParameter("@userid", base.userid) });
                this.scNum.Text = num2.ToString();
            }
            catch
            {
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!base.Page.IsPostBack)
            {
                this.BindData();
            }
        }
    }
}
