/*
 * Lets a logged-in person apply to one or more jobs with one of their resumes. Page_Load validates
 * the VanID list of job IDs, binds those jobs (limited to YX_Type 0) to a paged repeater, and
 * binds the user's resumes. btnSubmit_Click confirms that the chosen resume belongs to the user.
 * Then, for each job row in the repeater, it writes a resume-application record and a matching
 * application-history record.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace ObriFen.Web.User.Person
{
    public partial class AddShengQing : PageBase
    {
        /// <summary>
        /// The current page number, taken from the page query value; it falls back to 1 when that
        /// value is missing or not an integer.
        /// </summary>
        public int pageIndexNow = 1;
        /// <summary>
        /// Holds the pager link HTML from Pager.PageText; it stays empty if the job query throws.
        /// </summary>
        public string ShowPageText = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            string VanID = Request["VanID"];
            if (VanID != null && VanID != "" && string.Empty != VanID)
            {
                // This check is what keeps VanID fit for the IN clause built below, since the
                // value is concatenated into SQL text. "3,15,42" passes, while "3," or "3;x" is
                // rejected.
                if (!IsIDList(VanID))
                {
                    ClientScript.RegisterStartupScript(this.GetType(), DateTime.Now.ToString(), "alert('参数错误');history.go(-1);", true);
                    return;
                }

            }
            else
            {
                ClientScript.RegisterStartupScript(this.GetType(), DateTime.Now.ToString(), "alert('参数错误');history.go(-1);", true);
                return;
            }
            ObriFen.BLL.PublishJobs PublishJob = new ObriFen.BLL.PublishJobs();
            // For example, VanID "3,15" gives "YX_ID in (3,15) and YX_Type=0".
            string Where = "YX_ID in (" + VanID + ")";
            Where += " and YX_Type=0";
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    pageIndexNow = System.Convert.ToInt32(Request.QueryString["page"]);

                }
                catch
                {
                    pageIndexNow = 1;
                }
            }
            else
            {
                pageIndexNow = 1;
            }
            try
            {
                ObriFen.DBUtility.Pager page = new ObriFen.DBUtility.Pager();
                rptJobList.DataSource = page.PageSelect(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, "YX_Job", "*", "YX_id", 1, pageIndexNow, 1, Where);
                rptJobList.DataBind();
                // The paging links carry the original VanID so that later pages keep the same job
                // list.
                ShowPageText = page.PageText("AddShengQing.aspx?VanID=" + Request["VanID"]);
            }
            catch { }
            //简历
            ObriFen.BLL.YX_Jianli JianLiAction = new ObriFen.BLL.YX_Jianli();
            try
            {
                // userid comes from PageBase. A parse failure or query error is swallowed, which
                // leaves both the resume list and the no-resume link empty.
                DataSet ds = JianLiAction.GetJianLi(int.Parse(userid));
                if (ds.Tables[0] != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rptResume.DataSource = ds;
                        rptResume.DataBind();
                    }
                    else
                    {
                        NoResume.Text = "<a href=\"JianLiZhong.aspx\">你没有简历</a>";
                    }
                }
                else
                {
                    NoResume.Text = "<a href=\"JianLiZhong.aspx\">你没有简历</a>";
                }
            }
            catch { }
        }
        /// <summary>
        /// Matches digits separated by single commas, with no spaces, signs or empty entries.
        /// </summary>
        private static Regex RegList = new Regex(@"^([0-9]+)(,[0-9]+)*$");
        public static bool IsIDList(string inputData)
        {
            Match m = RegList.Match(inputData);
            return m.Success;
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            ObriFen.BLL.YX_Resume T_Bll = new ObriFen.BLL.YX_Resume();
            ObriFen.Model.YX_Resume T_Model = new ObriFen.Model.YX_Resume();
            T_Model.YX_ISFace = 0;
            T_Model.YX_AddTime = DateTime.Now;
            T_Model.YX_Falg = 0;
            T_Model.YX_Callback = 0;
            T_Model.PersonlDel = 0;
            T_Model.FaceTitle = "";
            T_Model.FaceContent = "";
            int jlId;
            // If TryParse fails, the condition short-circuits and the query never runs. Otherwise
            // the count confirms that the resume exists, belongs to userid and has YX_ComType 0,
            // so a posted ID for someone else's resume is refused.
            if (!int.TryParse(HiddenField1.Value, out jlId) || Convert.ToInt32(DBUtility.SqlHelper.ExecuteScalar(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select count(*) from YX_JianLi where YX_ID=@id and YX_UserID=@uid and YX_ComType=0", new SqlParameter("@id", jlId), new SqlParameter("@uid", userid))) == 0)
            {
                ClientScript.RegisterStartupScript(this.GetType(), "NoJL", "alert('请选择简历');", true);
                return;
            }
            T_Model.JL_ID = jlId;
            T_Model.QiuZhiTitle = WebUtility.StringToHtml(txtTitle.Text);
            T_Model.QiuZhiContent = WebUtility.StringToHtml(txtInfor.Text);

            ObriFen.BLL.PublishJobs bll = new ObriFen.BLL.PublishJobs();

            // One T_Model instance is reused and only YX_JobID changes per row. Every record
            // therefore shares the same resume, text and YX_AddTime, which also becomes the
            // application time in the history record.
            for (int i = 0; i < rptJobList.Items.Count; i++)
            {
                Label tempid = (Label)rptJobList.Items[i].FindControl("lblID");
                T_Model.YX_JobID = int.Parse(tempid.Text);
                T_Bll.Add(T_Model);
                //个人的职位申请记录
                ObriFen.Model.JobInfo job = bll.Job_Select(tempid.Text);
                ObriFen.Model.YX_WorkShenQing shenQing = new ObriFen.Model.YX_WorkShenQing();
                shenQing.YX_JobID = T_Model.YX_JobID;
                shenQing.YX_ZhiWeiName = job.YX_JobName;
                // The company name is looked up through the job's YX_CompanyID, which costs one
                // extra query per job.
                shenQing.YX_CompanyName = new ObriFen.BLL.Enterprise().EnterpriseInfo_Select(job.YX_CompanyID.ToString()).Name;
                shenQing.YX_ShengQingTime = T_Model.YX_AddTime;
                shenQing.YX_FaBu = job.YX_AddTime;
                shenQing.YX_UserName = username;
                shenQing.YX_Type = 1;
                new ObriFen.BLL.YX_WorkShenQing().Add(shenQing);
            }
            ClientScript.RegisterStartupScript(this.GetType(), "OK", "alert('申请成功');location.href='ShenQingQi2.aspx';", true);
        }
    }
}
