/*
 * Admin page that edits one job posting, chosen by the jobID request value. Page_Load requires an
 * admin session and a jobID, and fills the form from the stored posting only on the first request,
 * so edits survive postbacks. BindData also loads the company's contact details into two check-box
 * lists whose item order decides which field each box controls, and keeps the company ID in view
 * state. Button3_Click rebuilds a JobInfo from the controls, from request fields filled by
 * client-side selects, and from that view state, then saves it through PublishNewJob_Modi.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.Common;
namespace ObriFen.Web.admin
{
    public partial class EditEmployResume : System.Web.UI.Page
    {
        /// <summary>
        /// Set on every request from Request["jobID"], which checks the query string, form, cookies
        /// and server variables; both binding and saving use it.
        /// </summary>
        public string _jobId = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                ObriFen.Common.alert.RedirectUrl("Default.aspx");
            }
            if (!string.IsNullOrEmpty(Request["jobID"]))
            {
                _jobId = Request["jobID"].ToString();
            }
            else
            {
                ObriFen.Common.alert.showAndGo("参数传递错误！", "InterJobManager.aspx");
            }
            if (!IsPostBack)
            {
                BindData(_jobId);
            }
        }

        public void BindData(string _jobID)
        {

            ObriFen.BLL.PublishJobs bll = new ObriFen.BLL.PublishJobs();

            ObriFen.Model.JobInfo jobModel = new ObriFen.Model.JobInfo();

            jobModel = bll.Job_Select(_jobID);

            txtJobName.Text = jobModel.YX_JobName;//职位名称
            rl.SelectedValue = jobModel.YX_Kind;
            TextBox1.Text = jobModel.YX_Term.ToString();//招聘时限
            txtNumber.Text = jobModel.YX_NumberPeople.ToString(); ;//人数
            // The address is stored as "province,city", the same form Button3_Click writes. "A,B"
            // gives A and B, and a value without a comma makes index 1 throw
            // IndexOutOfRangeException.
            provBak.Value = jobModel.YX_Address.Split(',')[0];//省份
            cityBak.Value = jobModel.YX_Address.Split(',')[1];//城市
            txtJobDes.Text = jobModel.YX_Description;//职位要求
            TextBox2.Text = jobModel.YX_Deal;
            // Setting SelectedValue to a value the list lacks throws ArgumentOutOfRangeException,
            // so stored values must match the list items.
            ddlExp.SelectedValue = jobModel.YX_Experience.ToString(); //工作年限
            ddlEduExp.SelectedValue = jobModel.YX_Schoolage; //学历要求
            rdlLage.SelectedValue = jobModel.YX_Language;   //语言
            ddlLevel.SelectedValue = jobModel.YX_LanguageNL; //语言能力

            //以下为公司的联系信息
            Session["ID"] = jobModel.YX_CompanyID;
            // View state carries the company ID to Button3_Click, which parses it back.
            ViewState["ID"] = jobModel.YX_CompanyID;

            ObriFen.Model.OrganInfo org = new ObriFen.BLL.InterRegInfo().GetAllOrganInfo(jobModel.YX_CompanyID, 1);
            // Items are added in a fixed order (address, phone, fax, email) at indexes 0 to 3; the
            // flag checks below and Button3_Click both rely on these indexes.
            cbLlink.Items.Add(new ListItem(string.Format("地址：{0}<br/>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;邮编：{1}", org.yx_interAddress, org.yx_interZip), "0"));
            cbLlink.Items.Add(new ListItem(string.Format("电话：{0}", org.yx_interTel), "1"));
            cbLlink.Items.Add(new ListItem(string.Format("传真：{0}", org.yx_interFax), "2"));
            cbLlink.Items.Add(new ListItem(string.Format("电子邮箱：{0}", org.yx_interEmail), "3"));

            rblWay.Items.Add(new ListItem(string.Format("将应聘简历同时发送至公司邮箱：{0}", org.yx_interEmail), "0"));

            // A stored flag of 1 checks its box; any other value clears it.
            if (jobModel.YX_onoff_Address == 1)
            {
                cbLlink.Items[0].Selected = true;
            }
            else
            {
                cbLlink.Items[0].Selected = false;
            }
            if (jobModel.YX_onoff_Phone == 1)
            {
                cbLlink.Items[1].Selected = true;
            }
            else
            {
                cbLlink.Items[1].Selected = false;
            }
            if (jobModel.YX_onoff_Fax == 1)
            {
                cbLlink.Items[2].Selected = true;
            }
            else
            {
                cbLlink.Items[2].Selected = false;
            }
            if (jobModel.YX_onoff_Email == 1)
            {
                cbLlink.Items[3].Selected = true;
            }
            else
            {
                cbLlink.Items[3].Selected = false;
            }
            if (jobModel.YX_Incept == 1)
            {
                rblWay.Items[0].Selected = true;
            }
            else
            {
                rblWay.Items[0].Selected = false;
            }
            if (jobModel.YX_onoff_sendEmail == 1)
            {
                CheckBox1.Checked = true;
            }
            else
            {
                CheckBox1.Checked = false;
            }
            // Trade classes are written to hidden fields, but the save reads them from the
            // tradeClass and tradeClassSec request values.
            tradeClassBak.Value = jobModel.YX_Trade.ToString();
            tradeClassSecBak.Value = jobModel.YX_TradeSec.ToString();
        }

        protected void Button3_Click(object sender, EventArgs e)
        {
            ObriFen.Model.JobInfo jobModel = new ObriFen.Model.JobInfo();

            jobModel.YX_ID = Convert.ToInt32(_jobId);
            jobModel.YX_JobName = txtJobName.Text;
            jobModel.YX_Kind = rl.SelectedValue;
            // These parses run before the non-empty check below, so an empty or non-numeric field
            // throws FormatException here.
            jobModel.YX_Term = int.Parse(TextBox1.Text);
            jobModel.YX_NumberPeople = int.Parse(txtNumber.Text);
            // Province and city come from request fields and are joined with a comma to match the
            // split in BindData.
            jobModel.YX_Address = Request["prov"] + "," + Request["city"];
            jobModel.YX_Description = txtJobDes.Text;
            jobModel.YX_Deal = TextBox2.Text;
            jobModel.YX_Experience = int.Parse(ddlExp.SelectedValue.ToString()); ;
            jobModel.YX_Schoolage = ddlEduExp.SelectedValue.ToString();
            jobModel.YX_Language = rdlLage.SelectedValue.ToString();
            jobModel.YX_LanguageNL = ddlLevel.SelectedValue.ToString();
            jobModel.YX_onoff_Address = cbLlink.Items[0].Selected ? 1 : 0;
            jobModel.YX_onoff_Email = cbLlink.Items[3].Selected ? 1 : 0;
            jobModel.YX_onoff_Fax = cbLlink.Items[2].Selected ? 1 : 0;
            jobModel.YX_onoff_Phone = cbLlink.Items[1].Selected ? 1 : 0;
            jobModel.YX_onoff_sendEmail = CheckBox1.Checked ? 1 : 0;
            jobModel.YX_Incept = rblWay.Items[0].Selected ? 1 : 0;
            // These three flags are reset to 0 on every save.
            jobModel.YX_Falg = 0;
            jobModel.YX_Issuance = 0;
            jobModel.YX_Callback = 0;
            // Round-tripping through the short date string keeps today's date and drops the time
            // of day.
            jobModel.YX_AddTime = DateTime.Parse(System.DateTime.Now.ToShortDateString());
            jobModel.YX_CompanyID = int.Parse(ViewState["ID"].ToString());

            try
            {
                // A missing or non-numeric userTypeId makes int.Parse throw; the error text is
                // shown in a script alert and nothing is saved.
                jobModel.YX_Type = int.Parse(Request.QueryString["userTypeId"]);
            }
            catch (Exception ex)
            {
                Page.ClientScript.RegisterStartupScript(this.GetType(), "Error", "alert('" + ex.ToString() + "')", true);
                return;
            }

            jobModel.YX_Trade = int.Parse(Request["tradeClass"]);
            jobModel.YX_TradeSec = int.Parse(Request["tradeClassSec"]);

            if (!string.IsNullOrEmpty(txtJobName.Text) && !string.IsNullOrEmpty(TextBox1.Text) && !string.IsNullOrEmpty(txtNumber.Text) && !string.IsNullOrEmpty(txtJobDes.Text))
            {
                ObriFen.BLL.PublishJobs bll = new ObriFen.BLL.PublishJobs();
                if (bll.PublishNewJob_Modi(jobModel))
                {
                    // On success the page reloads at the same URL, jobID included; a false result
                    // shows nothing.
                    ObriFen.Common.alert.showAndGo("修改成功！", Request.Url.ToString());
                }
            }
        }
    }
}
