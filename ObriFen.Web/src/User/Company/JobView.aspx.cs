/*
 * Shows one job posting, read-only, for the jobID request value. BindData loads the JobInfo
 * through PublishJobs and fills the labels. It turns the experience code into text, then adds the
 * company description and the contact lines enabled by the posting's flags. Lookup failures are
 * swallowed, so affected labels keep defaults or stay unset.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;

namespace ObriFen.Web.User.Company
{
    public partial class JobView : System.Web.UI.Page
    {
        /// <summary>
        /// Stays "0" when no jobID was sent, and BindData then runs with that value.
        /// </summary>
        public string _jobId = "0";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request["jobID"]))
                {
                    _jobId = Request["jobID"].ToString();
                }
                else
                {
                    alert.showAndGo("参数传递错误！", "Enterprise_Manage.aspx");
                }
                this.BindData(_jobId);
            }
        }
        public void BindData(string _jobID)
        {
            JobInfo model = new JobInfo();
            PublishJobs action = new PublishJobs();
            try
            {
                // If the lookup throws, the new, empty JobInfo stays and the labels below show its
                // default values.
                model = action.Job_Select(_jobID);
            }
            catch
            {
            }
            jobName.Text = model.YX_JobName;
            jobKind.Text = model.YX_Kind;
            jobStartDate.Text = model.YX_AddTime.ToShortDateString();
            // The end date is the add date plus YX_Term days: a posting added on the 1st of a
            // 31-day month with a term of 30 ends on the 31st.
            jobEndDate.Text = model.YX_AddTime.AddDays(model.YX_Term).ToShortDateString();
            jobManNum.Text = model.YX_NumberPeople.ToString();
            otherDes.Text = model.YX_Deal;
            // Codes 255 and any unlisted value show the unrestricted label; 0, 1, 4, 6 and 8 each
            // map to their own year range.
            switch (model.YX_Experience)
            {
                case 255:
                    jobJY.Text = "不限";
                    break;
                case 0:
                    jobJY.Text = "一年以下";
                    break;
                case 1:
                    jobJY.Text = "1-2年";
                    break;
                case 4:
                    jobJY.Text = "3-5年";
                    break;
                case 6:
                    jobJY.Text = "6-7年";
                    break;
                case 8:
                    jobJY.Text = "8-10年及以上";
                    break;
                default:
                    jobJY.Text = "不限";
                    break;
            }
            jobXL.Text = model.YX_Schoolage;
            jodbYY.Text = model.YX_Language;
            jobNL.Text = model.YX_LanguageNL;
            jobDes.Text = model.YX_Description;
            Enterprise action2 = new Enterprise();            
            try
            {
                comDes.Text = action2.EnterpriseInfo_Select(model.YX_CompanyID.ToString()).YX_Des;
            }
            catch { }
            //企业联系方式
            string _linkInfo = "";
            ObriFen.BLL.Area action1 = new ObriFen.BLL.Area();
            try
            {
                // YX_Address holds "province,city" codes separated by a comma. Each flag equal to
                // 1 appends a line, and phone, fax and email each fetch the company record again.
                // An exception, such as an address with no comma, stops the later lines but keeps
                // the text already built.
                if (model.YX_onoff_Address == 1)
                {
                    _linkInfo = "地址：" + action1.ShowAreaName(model.YX_Address.Split(',')[0],"province") + "&nbsp;&nbsp;" + action1.ShowAreaName(model.YX_Address.Split(',')[1], "city");
                }
                if (model.YX_onoff_Phone == 1)
                {
                    _linkInfo = _linkInfo + "<br>电话:" + action2.EnterpriseInfo_Select(model.YX_CompanyID.ToString()).YX_Phone;
                }
                if (model.YX_onoff_Fax == 1)
                {
                    _linkInfo = _linkInfo + "<br>传真:" + action2.EnterpriseInfo_Select(model.YX_CompanyID.ToString()).YX_Fax;
                }
                if (model.YX_onoff_Email == 1)
                {
                    _linkInfo = _linkInfo + "<br>邮箱 :" + action2.EnterpriseInfo_Select(model.YX_CompanyID.ToString()).YX_SendEmail;
                }
            }
            catch { }
            jobLinkInfo.Text = _linkInfo;
        }
    }
}
