/*
 * Edits a job-posting template that must belong to the signed-in company. Page_Load takes jobID
 * from the request, and on the first load BindData reads the template and redirects away unless
 * its company id matches userid. It then fills the form, splitting the stored address into
 * province and city hidden fields and building the contact checkboxes from the company's own
 * profile. Button3_Click builds a new YX_JobTemplate from the form and posted values, reloads the
 * stored template to repeat the ownership check, and saves through PublishJobTemplate_Modi. The
 * checkbox positions 0–3 in cbLlink and 0 in rblWay must mean the same flag in both methods.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.User.Company
{
    public class Job_Template_Modi : PageBase
    {
        protected HtmlForm form1;
        protected ObriFen.Web.controls.allHead allHead1;
        protected ComLeft ComLeft1;
        protected TextBox jobTemplateName_text;
        protected RequiredFieldValidator RequiredjobTemplateName_text;
        protected TextBox txtJobName;
        protected RequiredFieldValidator RequiredFieldValidator6;
        protected RadioButtonList rl;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator9;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox txtNumber;
        protected RequiredFieldValidator RequiredFieldValidator10;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected HtmlInputHidden provBak;
        protected HtmlInputHidden cityBak;
        protected TextBox txtJobDes;
        protected RequiredFieldValidator RequiredFieldValidator12;
        protected TextBox TextBox2;
        protected DropDownList ddlExp;
        protected DropDownList ddlEduExp;
        protected RadioButtonList rdlLage;
        protected DropDownList ddlLevel;
        protected CheckBoxList cbLlink;
        protected CheckBoxList rblWay;
        protected CheckBox CheckBox1;
        protected HtmlInputHidden tradeClassBak;
        protected HtmlInputHidden tradeClassSecBak;
        protected Button Button3;
        protected ObriFen.Web.controls.allBottom allBottom1;

        /// <summary>
        /// Template id kept as the raw request string; it is used both to load the template and,
        /// converted to an int, to save it.
        /// </summary>
        public string _jobId = "";       

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request["jobID"]))
            {
                _jobId = Request["jobID"].ToString();
            }
            else
            {
                // A missing jobID sends the user back to Enterprise_Manage.aspx with an error
                // message.
                alert.showAndGo("参数传递错误！", "Enterprise_Manage.aspx");
            }
            if (!IsPostBack)
            {
                BindData(_jobId);
            }
        }

        public void BindData(string _jobID)
        {
            JobTemplate TempBLL = new JobTemplate();
            YX_JobTemplate Mod = new YX_JobTemplate();
            // Lookup errors are swallowed, so the ownership test below decides whether the page
            // goes on.
            try
            {
                Mod = TempBLL.JobTemplate_Select(_jobID);
            }
            catch { }
            // Both ids are compared as strings, so a missing template or one owned by another
            // company ends the binding here.
            if (Mod == null || Mod.YX_CompanyID.ToString() != Convert.ToString(userid))
            {
                alert.showAndGo("参数传递错误！", "Enterprise_Manage.aspx");
                return;
            }

            jobTemplateName_text.Text = Mod.YX_TempName;
            txtJobName.Text = Mod.YX_JobName;
            rl.SelectedValue = Mod.YX_Kind;
            TextBox1.Text = Mod.YX_Term.ToString();
            txtNumber.Text = Mod.YX_NumberPeople.ToString();
            //工作地区
            try
            {
                // The address is stored as "province,city", the same shape the save handler
                // writes. For "A,B" provBak gets A and cityBak gets B; a value with no comma sets
                // only provBak, because the second index throws and is caught.
                provBak.Value = Mod.YX_Address.Split(',')[0];
                cityBak.Value = Mod.YX_Address.Split(',')[1];
            }
            catch { }

            txtJobDes.Text = Mod.YX_Description;
            TextBox2.Text = Mod.YX_Deal;
            ddlExp.SelectedValue = Mod.YX_Experience.ToString();
            ddlEduExp.SelectedValue = Mod.YX_Schoolage;
            rdlLage.SelectedValue = Mod.YX_Language;
            ddlLevel.SelectedValue = Mod.YX_LanguageNL;
            YX_Company Mod_Com = new YX_Company();
            Enterprise BLL_Com = new Enterprise();
            // Builds the contact options from the company profile with values "0" to "3" (address
            // and postcode, phone, fax, e-mail) and one rblWay option. Their positions are the
            // indexes that the flag code below and the save handler use.
            try
            {
                Mod_Com = BLL_Com.EnterpriseInfo_Select(userid);
                cbLlink.Items.Add(new ListItem(string.Format("地址：{0} &nbsp;&nbsp; &nbsp;&nbsp;邮编：{1}", Mod_Com.YX_Address, Mod_Com.YX_Post), "0"));
                cbLlink.Items.Add(new ListItem(string.Format("电话：{0}", Mod_Com.YX_Phone), "1"));
                cbLlink.Items.Add(new ListItem(string.Format("传真：{0}", Mod_Com.YX_Fax), "2"));
                cbLlink.Items.Add(new ListItem(string.Format("电子邮箱：{0}", Mod_Com.YX_SendEmail), "3"));
                rblWay.Items.Add(new ListItem(string.Format("将应聘简历同时发送至公司邮箱：{0}", Mod_Com.YX_SendEmail), "0"));
            }
            catch { }
            // Each stored flag is 1 for shown and anything else for hidden, and ticks or clears
            // the checkbox at the matching position.
            if (Mod.YX_onoff_Address == 1)
            {
                cbLlink.Items[0].Selected = true;
            }
            else
            {
                cbLlink.Items[0].Selected = false;
            }
            if (Mod.YX_onoff_Phone == 1)
            {
                cbLlink.Items[1].Selected = true;
            }
            else
            {
                cbLlink.Items[1].Selected = false;
            }
            if (Mod.YX_onoff_Fax == 1)
            {
                cbLlink.Items[2].Selected = true;
            }
            else
            {
                cbLlink.Items[2].Selected = false;
            }
            if (Mod.YX_onoff_Email == 1)
            {
                cbLlink.Items[3].Selected = true;
            }
            else
            {
                cbLlink.Items[3].Selected = false;
            }
            // YX_Incept drives the single rblWay option, which offers to forward applications to
            // the company mailbox.
            if (Mod.YX_Incept == 1)
            {
                rblWay.Items[0].Selected = true;
            }
            else
            {
                rblWay.Items[0].Selected = false;
            }
            if (Mod.YX_onoff_sendEmail == 1)
            {
                CheckBox1.Checked = true;
            }
            else
            {
                CheckBox1.Checked = false;
            }
            // Stored trade ids go into hidden fields, but the save handler reads tradeClass and
            // tradeClassSec from the posted form instead.
            tradeClassBak.Value = Mod.YX_Trade.ToString();
            tradeClassSecBak.Value = Mod.YX_TradeSec.ToString();
        }

        /// <summary>
        /// Save handler. It rebuilds the whole model from the form, so any field not set here is
        /// saved with the model's default value.
        /// </summary>
        protected void Button3_Click(object sender, EventArgs e)
        {
            YX_JobTemplate Mod = new YX_JobTemplate();
            Mod.YX_TempName = jobTemplateName_text.Text;
            // Convert.ToInt32 throws on a non-numeric jobID, and this line is outside any try
            // block.
            Mod.YX_ID = Convert.ToInt32(_jobId);
            Mod.YX_JobName = txtJobName.Text;
            Mod.YX_Kind = rl.SelectedValue;
            // int.Parse throws on text that is not a whole number, for both the term and the head
            // count.
            Mod.YX_Term = int.Parse(TextBox1.Text);
            Mod.YX_NumberPeople = int.Parse(txtNumber.Text);
            // The address is rebuilt as "prov,city" from the posted prov and city fields, which is
            // the shape BindData splits.
            Mod.YX_Address = Request["prov"] + "," + Request["city"];
            Mod.YX_Description = txtJobDes.Text;
            Mod.YX_Deal = TextBox2.Text;
            Mod.YX_Experience = int.Parse(ddlExp.SelectedValue.ToString());
            Mod.YX_Schoolage = ddlEduExp.SelectedValue.ToString();
            Mod.YX_Language = rdlLage.SelectedValue.ToString();
            Mod.YX_LanguageNL = ddlLevel.SelectedValue.ToString();
            // Each tick becomes 1 and each blank becomes 0, using the same item positions that
            // BindData filled.
            Mod.YX_onoff_Address = cbLlink.Items[0].Selected == true ? 1 : 0;
            Mod.YX_onoff_Phone = cbLlink.Items[1].Selected == true ? 1 : 0;
            Mod.YX_onoff_Fax = cbLlink.Items[2].Selected == true ? 1 : 0;
            Mod.YX_onoff_Email = cbLlink.Items[3].Selected == true ? 1 : 0;
            Mod.YX_onoff_sendEmail = CheckBox1.Checked == true ? 1 : 0;
            Mod.YX_Incept = rblWay.Items[0].Selected == true ? 1 : 0;
            // The three status fields are reset to 0 on every save.
            Mod.YX_Falg = 0;
            Mod.YX_Issuance = 0;
            Mod.YX_Callback = 0;
            // The round trip through a short date string keeps only today's date, at midnight.
            Mod.YX_AddTime = DateTime.Parse(DateTime.Now.ToShortDateString());
            try
            {
                // If userid cannot be converted, YX_CompanyID keeps the model's default.
                Mod.YX_CompanyID = Convert.ToInt32(userid);
            }
            catch { }
            Mod.YX_Type = 0;
            try
            {
                // Both parses share one try block, so if tradeClass fails, tradeClassSec is not
                // read either.
                Mod.YX_Trade = int.Parse(Request["tradeClass"]);
                Mod.YX_TradeSec = int.Parse(Request["tradeClassSec"]);
            }
            catch { }
            // Saves only when the job name, term, head count and description all hold text.
            if (txtJobName.Text != "" && TextBox1.Text != "" && txtNumber.Text != "" && txtJobDes.Text != "")
            {
                JobTemplate TempBLL = new JobTemplate();
                try
                {
                    YX_JobTemplate owner = TempBLL.JobTemplate_Select(_jobId);
                    // Reloads the stored template and returns without a message unless it belongs
                    // to userid, so a posted jobID of another company is not saved.
                    if (owner == null || owner.YX_CompanyID.ToString() != Convert.ToString(userid)) return; //只能修改本企业的模版
                    if (TempBLL.PublishJobTemplate_Modi(Mod))
                    {
                        // Sends the user back to this page so the form shows the saved values.
                        alert.showAndGo("修改成功！", "Job_Template_Modi.aspx?jobID=" + _jobId);
                    }
                }
                catch { }
            }
        }
    }
}
