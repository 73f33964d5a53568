/*
 * Fills seven count labels for the current company on the first request only, asking the job
 * business layer once per label with a key that matches the label's ID.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ObriFen.Web.User.Company
{
    public partial class Job_Reports : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                BindData(userid);
            }
        }


        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="_comId"></param>
        public void BindData(string _comId)
        {
            // Each lookup has its own try, so a failing count leaves only that label at its markup
            // text while the others still load.
            ObriFen.BLL.PublishJobs bll = new ObriFen.BLL.PublishJobs();
            try { FnoNum.Text = bll.JobReport(_comId, "FnoNum").ToString(); }
            catch { }
            try { FingNum.Text = bll.JobReport(_comId, "FingNum").ToString(); }
            catch { }
            try { FendNum.Text = bll.JobReport(_comId, "FendNum").ToString(); }
            catch { }
            try { FpauseNum.Text = bll.JobReport(_comId, "FpauseNum").ToString(); }
            catch { }
            try { FoverNum.Text = bll.JobReport(_comId, "FoverNum").ToString(); }
            catch { }
            try { jobTNum.Text = bll.JobReport(_comId, "jobTNum").ToString(); }
            catch { }
            try { jobToNum.Text = bll.JobReport(_comId, "jobToNum").ToString(); }
            catch { }
        }
    }
}
