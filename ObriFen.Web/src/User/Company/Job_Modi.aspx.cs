/*
 * Edit page for one of the logged-in company's job postings. On every request Page_Load checks
 * that the jobID belongs to userid, which PageBase sets. BindData fills the form on the first load
 * only. Button3_Click builds a JobInfo from the posted form and saves it with PublishNewJob_Modi.
 * The contact list cbLlink must hold its items at indices 0 to 3, for address, phone, fax and
 * email. BindData adds them in that order before it selects any, and the save reads the same
 * indices.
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
using ObriFen.DBUtility;
using System.Data;
using System.Data.SqlClient;
using ObriFen.Web.controls;

namespace ObriFen.Web.User.Company
{
    public partial class Job_Modi : PageBase
    {
        public string _jobId = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request["jobID"]))
            {
                _jobId = Request["jobID"].ToString();
                // The count query is parameterized and matches both the job id and the company id,
                // so a result of 0 means the job is not this company's. Because it runs on
                // postbacks too, it comes before every save.
                if (Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select count(*) from YX_Job where YX_ID=@id and YX_CompanyID=@com", new SqlParameter("@id", _jobId), new SqlParameter("@com", userid))) == 0)
                {
                    alert.showAndGo("参数传递错误！", "Enterprise_Manage.aspx"); //只能修改本企业的职位
                }
            }
            else
            {
                alert.showAndGo("参数传递错误！", "Enterprise_Manage.aspx");
            }
            if (!IsPostBack)
            {
                // Filling only on the first load keeps the user's posted edits from being replaced
                // before the click handler reads them.
                BindData(_jobId);
            }
        }

        public void BindData(string _jobID)
        {
            ObriFen.BLL.PublishJobs bll_job = new ObriFen.BLL.PublishJobs();
            ObriFen.Model.JobInfo model_job = new ObriFen.Model.JobInfo();
            try
            {
                model_job = bll_job.Job_Select(_jobID);
            }
            catch
            { }
            txtJobName.Text =model_job.YX_JobName;
            rl.SelectedValue =model_job.YX_Kind;
            TextBox1.Text = model_job.YX_Term.ToString();
            txtNumber.Text = model_job.YX_NumberPeople.ToString();

            // Splits the stored "province,city" pair into hidden fields. When there is no comma
            // the index throws, the exception is swallowed, and the fields keep their prior
            // values.
            try
            {
                provBak.Value = model_job.YX_Address.Split(',')[0];//省
                cityBak.Value = model_job.YX_Address.Split(',')[1];//市区
            }
            catch
            { }
            
            txtJobDes.Text = model_job.YX_Description;
            TextBox2.Text = model_job.YX_Deal;
            ddlExp.SelectedValue = model_job.YX_Experience.ToString();
            ddlEduExp.SelectedValue = model_job.YX_Schoolage;
            rdlLage.SelectedValue = model_job.YX_Language;
            ddlLevel.SelectedValue = model_job.YX_LanguageNL;

            ObriFen.Model.YX_Company model = new ObriFen.Model.YX_Company();
            ObriFen.BLL.Enterprise bll = new ObriFen.BLL.Enterprise();
            try
            {
                model = bll.EnterpriseInfo_Select(userid);
            }
            catch
            { }
            try
            {
                // Item values "0" to "3" and their order are fixed. Both the selection code below
                // and Button3_Click address these items by index.
                cbLlink.Items.Add(new ListItem(string.Format("地址：{0} &nbsp;&nbsp; &nbsp;&nbsp;邮编：{1}", model.YX_Address, model.YX_Post), "0"));
                cbLlink.Items.Add(new ListItem(string.Format("电话：{0}", model.YX_Phone), "1"));
                cbLlink.Items.Add(new ListItem(string.Format("传真：{0}", model.YX_Fax), "2"));
                cbLlink.Items.Add(new ListItem(string.Format("电子邮箱：{0}", model.YX_SendEmail), "3"));
                rblWay.Items.Add(new ListItem(string.Format("将应聘简历同时发送至公司邮箱：{0}", model.YX_SendEmail), "0"));
            }
            catch
            { }

            // Each contact flag equal to 1 selects the matching item; any other value clears it.
            if (model_job.YX_onoff_Address == 1)
            {
                cbLlink.Items[0].Selected = true;
            }
            else
            {
                cbLlink.Items[0].Selected = false;
            }
            if (model_job.YX_onoff_Phone == 1)
            {
                cbLlink.Items[1].Selected = true;
            }
            else
            {
                cbLlink.Items[1].Selected = false;
            }
            if (model_job.YX_onoff_Fax == 1)
            {
                cbLlink.Items[(2)].Selected = true;
            }
            else
            {
                cbLlink.Items[(2)].Selected = false;
            }
            if (model_job.YX_onoff_Email == 1)
            {
                cbLlink.Items[(3)].Selected = true;
            }
            else
            {
                cbLlink.Items[(3)].Selected = false;
            }

            //-------------

            if (model_job.YX_Incept == 1)
            {
                rblWay.Items[0].Selected = true;
            }
            else
            {
                rblWay.Items[(0)].Selected = false;
            }
            // Flag values other than 1 leave the box unchecked.
            if (model_job.YX_onoff_sendEmail == 1)
            {
                CheckBox1.Checked = true;
            }
            else
            {
                CheckBox1.Checked = false;
            }

            // The trade ids are kept in hidden fields; the save reads them back from the posted
            // tradeClass and tradeClassSec values.
            tradeClassBak.Value = model_job.YX_Trade.ToString();
            tradeClassSecBak.Value = model_job.YX_TradeSec.ToString();
        }

        protected void Button3_Click(object sender, EventArgs e)
        {
            JobInfo model = new JobInfo();
            // _jobId is valid here because Page_Load sets it from the request on every postback
            // before the click handler runs.
            model.YX_ID = Convert.ToInt32(_jobId);
            model.YX_JobName = txtJobName.Text;
            model.YX_Kind = rl.SelectedValue;

            int term, number;
            // A non-numeric term or headcount ends the save silently, and nothing is written.
            if (!int.TryParse(TextBox1.Text, out term) || !int.TryParse(txtNumber.Text, out number))
            {
                return;
            }
            model.YX_Term = term;
            model.YX_NumberPeople = number;
            // Joins the posted prov and city values with a comma, the same format BindData splits.
            model.YX_Address = Request["prov"] + "," + Request["city"];
            model.YX_Description = txtJobDes.Text;
            model.YX_Deal = TextBox2.Text;
            model.YX_Experience = int.Parse(ddlExp.SelectedValue.ToString());
            model.YX_Schoolage = ddlEduExp.SelectedValue.ToString();
            model.YX_Language = rdlLage.SelectedValue.ToString();
            model.YX_LanguageNL = ddlLevel.SelectedValue.ToString();

            // Indices follow the order in which BindData added the contact items.
            model.YX_onoff_Address = cbLlink.Items[0].Selected ? 1 : 0;
            model.YX_onoff_Email = cbLlink.Items[3].Selected ? 1 : 0;
            model.YX_onoff_Fax = cbLlink.Items[2].Selected ? 1 : 0;
            model.YX_onoff_Phone = cbLlink.Items[1].Selected ? 1 : 0;
            model.YX_onoff_sendEmail = CheckBox1.Checked ? 1 : 0;
            model.YX_Incept = rblWay.Items[0].Selected ? 1 : 0;
            model.YX_Falg = 0;
            model.YX_Issuance = 0;
            model.YX_Callback = 0;
            // Formatting to a short date and parsing again drops the time of day, so a save at
            // 14:35 stores midnight of that day.
            model.YX_AddTime = DateTime.Parse(DateTime.Now.ToShortDateString());
            try
            {
                // If userid is not numeric, the exception is swallowed and YX_CompanyID keeps its
                // default.
                model.YX_CompanyID = Convert.ToInt32(userid);
            }
            catch
            { }
            model.YX_Type = 0;
            try
            {
                // If tradeClass fails to parse, tradeClassSec is not read either, and both keep
                // their defaults.
                model.YX_Trade =int.Parse( Request["tradeClass"]);
                model.YX_TradeSec = int.Parse(Request["tradeClassSec"]);
            }
            catch
            { }
            // Name, term, headcount and description must all be non-empty, otherwise nothing is
            // saved and no message is shown.
            if (!string.IsNullOrEmpty(txtJobName.Text) && !string.IsNullOrEmpty(TextBox1.Text) && !string.IsNullOrEmpty(txtNumber.Text) && !string.IsNullOrEmpty(txtJobDes.Text))
            {
                ObriFen.BLL.PublishJobs bll = new ObriFen.BLL.PublishJobs();
                try
                {
                    if (bll.PublishNewJob_Modi(model))
                    {
                        // On success the page reloads with the same jobID; a false result or an
                        // exception gives no message.
                        alert.showAndGo("修改成功！", "Job_Modi.aspx?jobID=" + _jobId);
                    }
                }
                catch
                { }
            }
        }
    }
}
