/*
 * Code-behind for a company user's job-template form. On first load it fills two checkbox lists
 * with the company's contact details, looked up by userid. On submit it copies the form fields,
 * plus the posted province, city and trade values, into a YX_JobTemplate. When job name, term,
 * headcount and description are all non-empty, it saves the template through JobTemplate and, on a
 * positive id, redirects to the template management page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.BLL;

namespace ObriFen.Web.User.Company
{
    public partial class Job_Template : PageBase
    {
        public string CurrentName = string.Empty;
        protected string clientId;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request stops the items from being added again on each
            // postback, which would duplicate them.
            if (!IsPostBack)
            {
                BindData();
            }
        }
        public void BindData()
        {
            YX_Company cModel = new YX_Company();
            Enterprise _enter = new Enterprise();
            try
            {

                cModel = _enter.EnterpriseInfo_Select(userid);
                // Items go in a fixed order with values 0 to 3. Button3_Click reads them by
                // position (0 address, 1 phone, 2 fax, 3 email), so reordering here changes which
                // flag gets set.
                cbLlink.Items.Add(new ListItem(string.Format("地址：{0} &nbsp;&nbsp; &nbsp;&nbsp;邮编：{1}", cModel.YX_Address, cModel.YX_Post), "0"));
                cbLlink.Items.Add(new ListItem(string.Format("电话：{0}", cModel.YX_Phone), "1"));
                cbLlink.Items.Add(new ListItem(string.Format("传真：{0}", cModel.YX_Fax), "2"));
                cbLlink.Items.Add(new ListItem(string.Format("电子邮箱：{0}", cModel.YX_SendEmail), "3"));
                // rblWay gets a single item, and submit reads its index 0 as the receive-mode
                // flag.
                rblWay.Items.Add(new ListItem(string.Format("将应聘简历同时发送至公司邮箱：{0}", cModel.YX_SendEmail), "0"));
            }
            catch { }
        }

        protected void Button3_Click(object sender, EventArgs e)
        {
            YX_JobTemplate jModel = new YX_JobTemplate();
            jModel.YX_TempName = jobTemplateName_text.Text;
            jModel.YX_JobName = txtJobName.Text;
            jModel.YX_Kind = rl.SelectedValue;
            jModel.YX_Term = int.Parse(TextBox1.Text);
            jModel.YX_NumberPeople = int.Parse(txtNumber.Text);

            // Province and city come from raw request fields rather than server controls, joined
            // by a comma: prov "A" and city "B" give "A,B".
            jModel.YX_Address = Request["prov"] + "," + Request["city"];
            jModel.YX_Description = txtJobDes.Text;
            jModel.YX_Deal = TextBox2.Text;
            try
            {
                jModel.YX_Experience = int.Parse(ddlExp.SelectedValue.ToString());
            }
            catch { }
            jModel.YX_Schoolage = ddlEduExp.SelectedValue.ToString();
            jModel.YX_Language = rdlLage.SelectedValue.ToString();
            jModel.YX_LanguageNL = ddlLevel.SelectedValue.ToString();
            // Each contact flag stores 1 when its checkbox is ticked, otherwise 0.
            jModel.YX_onoff_Address = cbLlink.Items[0].Selected ? 1 : 0;
            jModel.YX_onoff_Email = cbLlink.Items[3].Selected ? 1 : 0;
            jModel.YX_onoff_Fax = cbLlink.Items[2].Selected ? 1 : 0;
            jModel.YX_onoff_Phone = cbLlink.Items[1].Selected ? 1 : 0;
            jModel.YX_onoff_sendEmail = CheckBox1.Checked ? 1 : 0;
            jModel.YX_Incept = rblWay.Items[0].Selected ? 1 : 0;//接收方式
            jModel.YX_Falg = 0;
            jModel.YX_Issuance = 0;
            jModel.YX_Callback = 0;
            // Going through the short date string drops the time of day, leaving midnight of
            // today.
            jModel.YX_AddTime = DateTime.Parse(DateTime.Now.ToShortDateString());
            try
            {
                jModel.YX_CompanyID = Convert.ToInt32(userid);
            }
            catch { }
            jModel.YX_Type = 0;
            // Trade and sub-trade also come from raw request fields.
            jModel.YX_Trade = int.Parse(Request["tradeClass"]);
            jModel.YX_TradeSec = int.Parse(Request["tradeClassSec"]);
            if (!string.IsNullOrEmpty(txtJobName.Text) && !string.IsNullOrEmpty(TextBox1.Text) && !string.IsNullOrEmpty(txtNumber.Text) && !string.IsNullOrEmpty(txtJobDes.Text))
            {
                try
                {
                    JobTemplate jobTemplate = new JobTemplate();
                    int id = jobTemplate.PublishNewJobTemplate(jModel);
                    // Only a positive id counts as success; any other result leaves the user on
                    // this page with no message.
                    if (id > 0)
                    {
                        alert.showAndGo("添加成功！", "Job_Template_Manage.aspx");
                    }
                }
                catch { }
            }
        }
    }
}
