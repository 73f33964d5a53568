/*
 * Lets an admin edit an existing job posting. Page_Load reads the job ID on every request, and on
 * the first load BindData fills the form from PublishJobs.Job_Select and builds the company
 * contact options from Enterprise. Those options then survive postbacks in view state.
 * Button3_Click rebuilds a JobInfo from the posted controls and request fields and saves it with
 * PublishNewJob_Modi.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ObriFen.Web.admin
{
    public partial class Job_Modi : System.Web.UI.Page
    {

       public string _jobId = "";
       protected void Page_Load(object sender, EventArgs e)
        {

            if (Session["admin"] == null)
            {
                Common.alert.RedirectUrl("Default.aspx");
            }
            // Read on postbacks too, because the field starts empty on each request and
            // Button3_Click converts it into the record's YX_ID.
            if (!string.IsNullOrEmpty(Request["jobID"]))
            {
                _jobId = Request["jobID"].ToString();
            }
            else
            {
                Common.alert.showAndGo("参数传递错误！", "ComJobManage.aspx"); 
            }
            //绑定数据
            if (!IsPostBack)
            {
                // Binding only on the first load stops the save postback from overwriting the
                // user's edits or adding the contact items a second time.
                BindData(_jobId);
            }
            
            
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="_jobID"></param>
       public void BindData(string _jobID)
       {
            ObriFen.BLL.PublishJobs j = new ObriFen.BLL.PublishJobs();
          ObriFen.Model.JobInfo jobinfo = new ObriFen.Model.JobInfo(); 
          jobinfo = j.Job_Select(_jobID);         
          txtJobName.Text = jobinfo.YX_JobName;
          // SelectedValue throws ArgumentOutOfRangeException if the stored value is not one of the
          // list's items; the same holds for ddlExp, ddlEduExp, rdlLage and ddlLevel below.
          rl.SelectedValue = jobinfo.YX_Kind;
          TextBox1.Text = jobinfo.YX_Term.ToString();
          txtNumber.Text = jobinfo.YX_NumberPeople.ToString();
          // The stored address is province ID, comma, city ID; these hidden values seed the form,
          // while the save reads the posted prov and city fields instead.
          provBak.Value = jobinfo.YX_Address.Split(',')[0];
          cityBak.Value = jobinfo.YX_Address.Split(',')[1];
          txtJobDes.Text = jobinfo.YX_Description;
          TextBox2.Text = jobinfo.YX_Deal;
          ddlExp.SelectedValue = jobinfo.YX_Experience.ToString();
          ddlEduExp.SelectedValue = jobinfo.YX_Schoolage;
          rdlLage.SelectedValue = jobinfo.YX_Language;
          ddlLevel.SelectedValue = jobinfo.YX_LanguageNL;
          // The company ID travels in this label's view state so that Button3_Click can put it
          // back on the record.
          comid.Text = jobinfo.YX_CompanyID.ToString();
          ObriFen.Model.YX_Company enter = new ObriFen.Model.YX_Company();
          ObriFen.BLL.Enterprise en = new ObriFen.BLL.Enterprise();          
          enter = en.EnterpriseInfo_Select(jobinfo.YX_CompanyID.ToString());
          //执行添加操作
          cbLlink.Items.Add(new ListItem(string.Format("地址：{0} &nbsp;&nbsp; &nbsp;&nbsp;邮编：{1}",enter.YX_Address,enter.YX_Post),"0"));
          cbLlink.Items.Add(new ListItem(string.Format("电话：{0}", enter.YX_Phone), "1"));
          cbLlink.Items.Add(new ListItem(string.Format("传真：{0}", enter.YX_Fax), "2"));
          cbLlink.Items.Add(new ListItem(string.Format("电子邮箱：{0}", enter.YX_SendEmail), "3"));
          rblWay.Items.Add(new ListItem(string.Format("将应聘简历同时发送至公司邮箱：{0}", enter.YX_SendEmail), "0"));
          // Items 0 to 3 are address, phone, fax and e-mail in that order. Each YX_onoff flag
          // equal to 1 ticks its item, and Button3_Click reads the same indexes back.
          if (jobinfo.YX_onoff_Address == 1)
              cbLlink.Items[0].Selected = true;
          else
              cbLlink.Items[0].Selected = false;
          if (jobinfo.YX_onoff_Phone == 1)
              cbLlink.Items[1].Selected = true;
          else
              cbLlink.Items[1].Selected = false;
          if (jobinfo.YX_onoff_Fax == 1)
              cbLlink.Items[2].Selected = true;
          else
              cbLlink.Items[2].Selected = false;
          if (jobinfo.YX_onoff_Email == 1)
              cbLlink.Items[3].Selected = true;
          else
              cbLlink.Items[3].Selected = false;
          if (jobinfo.YX_Incept == 1)
              rblWay.Items[0].Selected = true;
          else
              rblWay.Items[0].Selected = false;
          if (jobinfo.YX_onoff_sendEmail == 1)
              CheckBox1.Checked = true;
          else
              CheckBox1.Checked = false;
          //所属行业
          tradeClassBak.Value = jobinfo.YX_Trade.ToString();
          tradeClassSecBak.Value = jobinfo.YX_TradeSec.ToString();
       }

       /// <summary>
       ///执行修改操作
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       protected void Button3_Click(object sender, EventArgs e)
       {
           ObriFen.Model.JobInfo jobinfo = new ObriFen.Model.JobInfo();
           jobinfo.YX_ID = Convert.ToInt32(_jobId);
           jobinfo.YX_JobName = txtJobName.Text;
           jobinfo.YX_Kind = rl.SelectedValue;
           // TextBox1 and txtNumber must hold integers here; int.Parse throws FormatException on
           // empty or non-numeric text.
           jobinfo.YX_Term = int.Parse(TextBox1.Text); 
           jobinfo.YX_NumberPeople = int.Parse(txtNumber.Text);
           // Rebuilt in the same province, comma, city form that BindData splits.
           jobinfo.YX_Address = Request["prov"] + "," + Request["city"];
           jobinfo.YX_Description = txtJobDes.Text;
           jobinfo.YX_Deal = TextBox2.Text;
           jobinfo.YX_Experience = int.Parse(ddlExp.SelectedValue.ToString());
           jobinfo.YX_Schoolage = ddlEduExp.SelectedValue.ToString();
           jobinfo.YX_Language = rdlLage.SelectedValue.ToString();
           jobinfo.YX_LanguageNL = ddlLevel.SelectedValue.ToString();
           if (cbLlink.Items[0].Selected == true)
               jobinfo.YX_onoff_Address = 1;
           else
               jobinfo.YX_onoff_Address = 0;
           if (cbLlink.Items[1].Selected == true)
               jobinfo.YX_onoff_Phone = 1;
           else
               jobinfo.YX_onoff_Phone = 0;
           if (cbLlink.Items[2].Selected == true)
               jobinfo.YX_onoff_Fax = 1;
           else
               jobinfo.YX_onoff_Fax = 0;
           if (cbLlink.Items[3].Selected == true)
               jobinfo.YX_onoff_Email = 1;
           else
               jobinfo.YX_onoff_Email = 0;
           if (CheckBox1.Checked == true)
               jobinfo.YX_onoff_sendEmail = 1;
           else
               jobinfo.YX_onoff_sendEmail = 0;
           if (rblWay.Items[0].Selected == true)
               jobinfo.YX_Incept = 1;
           else
               jobinfo.YX_Incept = 0;
           // These fields and YX_Type are reset to 0 on every save, whatever they held before.
           jobinfo.YX_Falg = 0;
           jobinfo.YX_Issuance = 0;
           jobinfo.YX_Callback = 0;
           // Round-tripping through the short date string drops the time of day, leaving today's
           // date at midnight. Because JobView derives the closing date from YX_AddTime plus
           // YX_Term, each save restarts that period.
           jobinfo.YX_AddTime = DateTime.Parse(DateTime.Now.ToShortDateString());
           jobinfo.YX_CompanyID = Convert.ToInt32(comid.Text.ToString());
           jobinfo.YX_Type = 0;
           // Both trade fields come from posted form values and must parse as integers.
           jobinfo.YX_Trade = int.Parse(Request["tradeClass"]);
           jobinfo.YX_TradeSec = int.Parse(Request["tradeClassSec"]);
           if (!string.IsNullOrEmpty(txtJobName.Text) && !string.IsNullOrEmpty(TextBox1.Text) && !string.IsNullOrEmpty(txtNumber.Text) && !string.IsNullOrEmpty(txtJobDes.Text) )
           {
               ObriFen.BLL.PublishJobs j = new ObriFen.BLL.PublishJobs();
               // On a false result nothing is shown and the form stays as posted.
               if (j.PublishNewJob_Modi(jobinfo))
               {
                   Common.alert.showAndGo("修改成功！", "Job_Modi.aspx?jobID=" + _jobId);
               }
           }

       }
    }
}
