/*
 * Shows one job posting read-only to a logged-in administrator. Page_Load checks the "admin"
 * session entry, takes the job id from the request into _jobId on the first request, and passes it
 * to BindData. BindData loads the job through PublishJobs, copies its fields into labels, turns
 * the experience code into text, and fetches the company's description and contact details through
 * Enterprise. Only the contact items whose flags equal 1 are shown, assembled as one HTML string.
 */
namespace ObriFen.Web.admin
{
    using Common;
    using System;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ObriFen.BLL;
    using ObriFen.Model;

    public class JobView : Page
    {
        protected AdminValidate AdminValidate1;
        /// <summary>
        /// Starts as "0" and is replaced by the request's jobID value in Page_Load before BindData
        /// runs.
        /// </summary>
        public string _jobId = "0";
        protected HtmlForm form1;
        protected Label comDes;
        protected Label jobDes;
        protected Label jobEndDate;
        protected Label jobJY;
        protected Label jobKind;
        protected Label jobLinkInfo;
        protected Label jobManNum;
        protected Label jobName;
        protected Label jobNL;
        protected Label jobStartDate;
        protected Label jobXL;
        protected Label jodbYY;
        protected Label otherDes;

        public void BindData(string _jobID)
        {
            JobInfo info = new JobInfo();
            PublishJobs jobs = new PublishJobs();
            info = jobs.Job_Select(_jobID);
            this.jobName.Text = info.YX_JobName;
            this.jobKind.Text = info.YX_Kind;
            this.jobStartDate.Text = info.YX_AddTime.ToShortDateString();
            // The end date is the posting date plus YX_Term days; a job added on the 1st of a
            // month with a term of 30 ends on the 31st.
            this.jobEndDate.Text = info.YX_AddTime.AddDays(info.YX_Term).ToShortDateString();
            this.jobManNum.Text = info.YX_NumberPeople.ToString();
            this.otherDes.Text = info.YX_Deal;
            // Only codes 0, 1, 4, 6, 8 and 255 are listed; any other code, such as 2 or 5, falls
            // to default and gets the same text as 255.
            switch (info.YX_Experience)
            {
                case 0:
                    this.jobJY.Text = "一年以下";
                    break;

                case 1:
                    this.jobJY.Text = "1-2年";
                    break;

                case 4:
                    this.jobJY.Text = "3-5年";
                    break;

                case 6:
                    this.jobJY.Text = "6-7年";
                    break;

                case 8:
                    this.jobJY.Text = "8-10年及以上";
                    break;

                case 255:
                    this.jobJY.Text = "不限";
                    break;

                default:
                    this.jobJY.Text = "不限";
                    break;
            }
            this.jobXL.Text = info.YX_Schoolage;
            this.jodbYY.Text = info.YX_Language;
            this.jobNL.Text = info.YX_LanguageNL;
            this.jobDes.Text = info.YX_Description;
            Enterprise enterprise = new Enterprise();
            this.comDes.Text = enterprise.EnterpriseInfo_Select(info.YX_CompanyID.ToString()).YX_Des;
            string str = "";
            Area area = new Area();
            // YX_Address holds province and city codes separated by a comma, as in "P,C"; element
            // 0 is looked up as a province and element 1 as a city.
            if (info.YX_onoff_Address == 1)
            {
                str = "地址：" + area.ShowAreaName(info.YX_Address.Split(new char[] { ',' })[0], "province") + "&nbsp;&nbsp;" + area.ShowAreaName(info.YX_Address.Split(new char[] { ',' })[1], "city");
            }
            if (info.YX_onoff_Phone == 1)
            {
                // Each later item starts with "<br>", so the label text holds HTML line breaks.
                str = str + "<br>电话:" + enterprise.EnterpriseInfo_Select(info.YX_CompanyID.ToString()).YX_Phone;
            }
            if (info.YX_onoff_Fax == 1)
            {
                str = str + "<br>传真:" + enterprise.EnterpriseInfo_Select(info.YX_CompanyID.ToString()).YX_Fax;
            }
            if (info.YX_onoff_Email == 1)
            {
                str = str + "<br>邮箱 :" + enterprise.EnterpriseInfo_Select(info.YX_CompanyID.ToString()).YX_SendEmail;
            }
            // Stays empty when no contact flag equals 1.
            this.jobLinkInfo.Text = str;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (base.Session["admin"] == null)
            {
                ObriFen.Common.alert.RedirectUrl("Default.aspx");
            }
            // Binding runs only on the first request, not on postbacks.
            if (!base.Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(this.Request["jobID"]))
                {
                    this._jobId = this.Request["jobID"].ToString();
                }
                else
                {
                    ObriFen.Common.alert.showAndGo("参数传递错误！", "ComJobManage.aspx");
                }
                // Receives the request value when one was given, otherwise the default in _jobId.
                this.BindData(this._jobId);
            }
        }
    }
}
