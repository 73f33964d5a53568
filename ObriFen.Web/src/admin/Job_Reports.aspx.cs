/*
 * Shows a company's name and its job counts by status. Page_Load takes the company id from comid
 * and goes back to ComJobManage.aspx if it is missing. On first load BindData reads the name
 * through Enterprise and calls PublishJobs.JobReport once per status key, writing each count into
 * its label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.BLL;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class Job_Reports : System.Web.UI.Page
    {
        public  string comID = "0";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (!string.IsNullOrEmpty(Request["comid"]))
            {
                comID = Request["comid"].ToString();
            }
            else
            {
                alert.showAndGo("参数传递错误！", "ComJobManage.aspx");
            }
            if (!this.Page.IsPostBack)
            {
                BindData(comID);
            
            }
        }
        public void BindData(string _comId)
        {
            Enterprise e = new Enterprise();
            comName.Text = e.EnterpriseInfo_Select(_comId).Name;
            PublishJobs p = new PublishJobs();
            // Each call passes a status key string that JobReport resolves; the trailing comments
            // name the status each label shows.
            FnoNum.Text = p.JobReport(_comId,"FnoNum").ToString();//待发布
            FingNum.Text = p.JobReport(_comId, "FingNum").ToString();//已发布
            FendNum.Text = p.JobReport(_comId, "FendNum").ToString();//已过期
            FpauseNum.Text = p.JobReport(_comId, "FpauseNum").ToString();//暂停
            FoverNum.Text = p.JobReport(_comId, "FoverNum").ToString();//关闭
            jobTNum.Text = p.JobReport(_comId, "jobTNum").ToString();//职位回收站
            jobToNum.Text = p.JobReport(_comId, "jobToNum").ToString();//职位模板
        }
       
    }
}
