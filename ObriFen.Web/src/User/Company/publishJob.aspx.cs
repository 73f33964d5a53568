/*
 * Lets a company post a new job. On the first request, BindData() resets the form, lists the
 * company's saved job templates, and builds the contact checkboxes from the company profile;
 * picking a template fills the form through BindData(string) instead. Contact choices sit in
 * cbLlink at fixed indexes 0 to 3 (address, phone, fax, email). Region and industry are kept in
 * the hidden fields provBak/cityBak and tradeClassBak/tradeClassSecBak. Button3_Click reads the
 * posted prov, city, tradeClass and tradeClassSec values, builds a JobInfo, and saves it through
 * PublishJobs.PublishNewJob.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;
using ObriFen.Web.controls;

namespace ObriFen.Web.User.Company
{
    public partial class publishJob : PageBase
    {
        protected string clientId;
        public string CurrentName = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps the user's edits and selections across
            // postbacks.
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindData()
        {
            // The lists are cleared first because this method runs again whenever the template
            // choice goes back to 0.
            jobTemplist.Items.Clear();
            cbLlink.Items.Clear();
            rblWay.Items.Clear();
            ObriFen.BLL.JobTemplate bll_jobTemp = new ObriFen.BLL.JobTemplate();
            // Value "0" stands for "no template"; jobTemplist_SelectedIndexChanged tests for it.
            jobTemplist.Items.Add(new ListItem("不使用模板", "0"));
            foreach (DataRow dr in bll_jobTemp.JobTemplate_SelectAll(userid).Tables[0].Rows)
            {
                // Columns are read by position: column 1 is the shown text, and column 0 becomes
                // the value passed to BindData(string).
                jobTemplist.Items.Add(new ListItem(dr[1].ToString(), dr[0].ToString()));
            }
            txtJobName.Text = "";
            rl.SelectedValue = "全职";
            TextBox1.Text = "";
            txtNumber.Text = "";

            provBak.Value = "0";
            cityBak.Value = "0";
            
            txtJobDes.Text = "";
            TextBox2.Text = "";
            // Defaults are set by value, so each value must exist as an item in the markup, or
            // setting SelectedValue throws.
            ddlExp.SelectedValue = "255";
            ddlEduExp.SelectedValue = "0";
            rdlLage.SelectedValue = "中文";
            ddlLevel.SelectedValue = "不限";

            ObriFen.Model.YX_Company model = new ObriFen.Model.YX_Company();
            ObriFen.BLL.Enterprise bll = new ObriFen.BLL.Enterprise();
            try
            {
                model = bll.EnterpriseInfo_Select(userid);
           
                // Item values 0 to 3 match the YX_onoff_* flags. Button3_Click and
                // BindData(string) reach these items by index, so their order must stay the same.
                cbLlink.Items.Add(new ListItem(string.Format("地址：{0} &nbsp;&nbsp; &nbsp;&nbsp;邮编：{1}", model.YX_Address, model.YX_Post), "0"));
                cbLlink.Items.Add(new ListItem(string.Format("电话：{0}", model.YX_Phone), "1"));
                cbLlink.Items.Add(new ListItem(string.Format("传真：{0}", model.YX_Fax), "2"));
                cbLlink.Items.Add(new ListItem(string.Format("电子邮箱：{0}", model.YX_SendEmail), "3"));
                rblWay.Items.Add(new ListItem(string.Format("将应聘简历同时发送至公司邮箱：{0}", model.YX_SendEmail), "0"));
            }
            catch
            { }
            tradeClassBak.Value = "0";
            tradeClassSecBak.Value = "0";


            // These indexes depend on the four items added inside the try block. If the profile
            // lookup threw before they were added, the indexer throws here.
            cbLlink.Items[0].Selected = false;
            cbLlink.Items[1].Selected = false;
            cbLlink.Items[2].Selected = false;
            cbLlink.Items[3].Selected = false;

            rblWay.Items[0].Selected = false;
            CheckBox1.Checked = false;
        }


        //根据起选的模板职位信息展示
        public void BindData(string _jobID)
        {
            cbLlink.Items.Clear();
            rblWay.Items.Clear();
            ObriFen.BLL.JobTemplate bll_jobTemp = new ObriFen.BLL.JobTemplate();
            ObriFen.Model.YX_JobTemplate model_jobTemp = new ObriFen.Model.YX_JobTemplate();
            try
            {
                // If the lookup fails, the empty template model is kept, and its values are still
                // written into the form below.
                model_jobTemp = bll_jobTemp.JobTemplate_Select(_jobID);
            }
            catch
            { }
            txtJobName.Text = model_jobTemp.YX_JobName;
            rl.SelectedValue = model_jobTemp.YX_Kind;
            TextBox1.Text = model_jobTemp.YX_Term.ToString();
            txtNumber.Text = model_jobTemp.YX_NumberPeople.ToString();

            try
            {
                // Template addresses have the form "prov,city", the same format Button3_Click
                // builds. Without a comma, index [1] throws, and cityBak keeps its previous value
                // while provBak is already set.
                provBak.Value = model_jobTemp.YX_Address.Split(',')[0];//省
                cityBak.Value = model_jobTemp.YX_Address.Split(',')[1];//市区
            }
            catch
            { }
            
            txtJobDes.Text = model_jobTemp.YX_Description;
            TextBox2.Text = model_jobTemp.YX_Deal;
            // Each stored value must match an existing item, or setting SelectedValue throws an
            // ArgumentOutOfRangeException that nothing here catches.
            ddlExp.SelectedValue = model_jobTemp.YX_Experience.ToString();
            ddlEduExp.SelectedValue = model_jobTemp.YX_Schoolage;
            rdlLage.SelectedValue = model_jobTemp.YX_Language;
            ddlLevel.SelectedValue = model_jobTemp.YX_LanguageNL;

            ObriFen.Model.YX_Company model = new ObriFen.Model.YX_Company();
            ObriFen.BLL.Enterprise bll = new ObriFen.BLL.Enterprise();
            try
            {
                model = bll.EnterpriseInfo_Select(userid);

                cbLlink.Items.Add(new ListItem(string.Format("地址：{0} &nbsp;&nbsp; &nbsp;&nbsp;邮编：{1}", model.YX_Address, model.YX_Post), "0"));
                cbLlink.Items.Add(new ListItem(string.Format("电话：{0}", model.YX_Phone), "1"));
                cbLlink.Items.Add(new ListItem(string.Format("传真：{0}", model.YX_Fax), "2"));
                cbLlink.Items.Add(new ListItem(string.Format("电子邮箱：{0}", model.YX_SendEmail), "3"));
                rblWay.Items.Add(new ListItem(string.Format("将应聘简历同时发送至公司邮箱：{0}", model.YX_SendEmail), "0"));
            }
            catch
            { }

            // A stored flag of 1 ticks the checkbox at the matching index; any other value clears
            // it.
            if (model_jobTemp.YX_onoff_Address == 1)
            {
                cbLlink.Items[0].Selected = true;
            }
            else
            {
                cbLlink.Items[0].Selected = false;
            }
            if (model_jobTemp.YX_onoff_Phone == 1)
            {
                cbLlink.Items[1].Selected = true;
            }
            else
            {
                cbLlink.Items[1].Selected = false;
            }
            if (model_jobTemp.YX_onoff_Fax == 1)
            {
                cbLlink.Items[(2)].Selected = true;
            }
            else
            {
                cbLlink.Items[(2)].Selected = false;
            }
            if (model_jobTemp.YX_onoff_Email == 1)
            {
                cbLlink.Items[(3)].Selected = true;
            }
            else
            {
                cbLlink.Items[(3)].Selected = false;
            }

            //-------------

            if (model_jobTemp.YX_Incept == 1)
            {
                rblWay.Items[0].Selected = true;
            }
            else
            {
                rblWay.Items[(0)].Selected = false;
            }
            if (model_jobTemp.YX_onoff_sendEmail == 1)
            {
                CheckBox1.Checked = true;
            }
            else
            {
                CheckBox1.Checked = false;
            }   

            tradeClassBak.Value = model_jobTemp.YX_Trade.ToString();
            tradeClassSecBak.Value = model_jobTemp.YX_TradeSec.ToString();
        }
        
        /// <summary>
        /// 提交发布新职位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button3_Click(object sender, EventArgs e)
        {
            // city and tradeClass are read as raw posted form values, and "0" means nothing was
            // chosen. Response.End stops the request after the alert script is written.
            if (Request["city"] == "0")
            {
                Response.Write("<script>alert('请选择工作地区！');history.back(-1);</script>");
                Response.End();
            }
            if (Request["tradeClass"] == "0")
            {
                Response.Write("<script>alert('请选择所属的行业类别！');history.back(-1);</script>");
                Response.End();
            }
            JobInfo model = new JobInfo();

            model.YX_JobName = txtJobName.Text;
            model.YX_Kind = rl.SelectedValue;

            int term, number;
            // The single & runs both TryParse calls, so term and number are always assigned. For
            // example, "3" and "abc" give term 3, number 0 and numbersValid false, so nothing is
            // saved.
            bool numbersValid = int.TryParse(TextBox1.Text, out term) & int.TryParse(txtNumber.Text, out number);
            model.YX_Term = term;
            model.YX_NumberPeople = number;
            // Stored as "prov,city", the format BindData(string) splits on the comma.
            model.YX_Address = Request["prov"] + "," + Request["city"];
            model.YX_Description = txtJobDes.Text;
            model.YX_Deal = TextBox2.Text;
            // ddlExp values must be integers; the default "255" set in BindData() is one.
            model.YX_Experience = int.Parse(ddlExp.SelectedValue.ToString());
            model.YX_Schoolage = ddlEduExp.SelectedValue.ToString();
            model.YX_Language = rdlLage.SelectedValue.ToString();
            model.YX_LanguageNL = ddlLevel.SelectedValue.ToString();

            model.YX_onoff_Address = cbLlink.Items[0].Selected ? 1 : 0;
            model.YX_onoff_Email = cbLlink.Items[3].Selected ? 1 : 0;
            model.YX_onoff_Fax = cbLlink.Items[2].Selected ? 1 : 0;
            model.YX_onoff_Phone = cbLlink.Items[1].Selected ? 1 : 0;
            model.YX_onoff_sendEmail = CheckBox1.Checked ? 1 : 0;
            model.YX_Incept = rblWay.Items[0].Selected ? 1 : 0;
            model.YX_Falg = 0;
            model.YX_Issuance = 0;
            model.YX_Callback = 0;
            // Converting to the short date string and back drops the time of day. For example,
            // today at 15:42 becomes today at 00:00.
            model.YX_AddTime = DateTime.Parse(DateTime.Now.ToShortDateString());
            try
            {
                model.YX_CompanyID = Convert.ToInt32(userid);
            }
            catch
            { }
            model.YX_Type = 0;
            // int.Parse throws on a missing or non-numeric posted value, and this is not caught.
            model.YX_Trade = int.Parse(Request["tradeClass"]);
            model.YX_TradeSec = int.Parse(Request["tradeClassSec"]);


            // These checks run after the model is built. If they fail, the page simply renders
            // again with no message.
            if (numbersValid && !string.IsNullOrEmpty(txtJobName.Text) && !string.IsNullOrEmpty(TextBox1.Text) && !string.IsNullOrEmpty(txtNumber.Text) && !string.IsNullOrEmpty(txtJobDes.Text))
            {
                ObriFen.BLL.PublishJobs bll = new ObriFen.BLL.PublishJobs();
                try
                {
                    int flag = bll.PublishNewJob(model);
                    // A result of zero or less, or an exception during the save, produces no
                    // message.
                    if (flag > 0)
                    {
                        alert.showAndGo("添加成功！", "Job_Manage.aspx?type=Fno");
                    }
                }
                catch
                { }
            }
        }

        protected void jobTemplist_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing "0" resets the form through BindData(), which also rebuilds this list. Any
            // other value loads that template.
            if (jobTemplist.SelectedValue=="0")
            {
                BindData();
            }
            else
            {
                BindData(jobTemplist.SelectedValue.ToString());
            }
        }
    }
}
