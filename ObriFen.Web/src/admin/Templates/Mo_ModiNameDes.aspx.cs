/*
 * Admin form for a template's name and description, keyed by TPID. The first load fills both boxes
 * from GetTemplateSingleNameDes, and ModiBtn_Click saves them through UpdateTemplateSingleNameDes,
 * reporting success or failure in msg.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ObriFen.Web.admin.Templates
{
    public partial class Mo_ModiNameDes : AdminValidatePages
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, before any binding.
            WebUtility.WebControlOnblur(this.ProgrammeName);
            WebUtility.WebControlOnblur(this.ProgrammeDes);
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request.QueryString["TPID"]))
                {
                    // A failed lookup is swallowed and leaves both boxes empty.
                    try
                    {
                        BindData(Request.QueryString["TPID"].ToString());
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// 模版名称描述绑定
        /// </summary>
        /// <param name="_mid"></param>
        public void BindData(string _mid)
        {
            TemplateAction.TemplateModel tModel = new TemplateAction.TemplateModel();
            tModel = TemplateAction.TemplateDo.GetTemplateSingleNameDes(_mid);
            this.ProgrammeName.Text = tModel.TP_Name;
            this.ProgrammeDes.Text = tModel.TP_Des;
        }
        //提交修改
        protected void ModiBtn_Click(object sender, EventArgs e)
        {
            // Saving requires TPID and both name and description to be non-empty.
            if (!string.IsNullOrEmpty(Request.QueryString["TPID"]) && !string.IsNullOrEmpty(ProgrammeName.Text) && !string.IsNullOrEmpty(ProgrammeDes.Text))
            {
                try
                {
                    // Single quotes are stripped from both values, so "Tom's page" is stored as
                    // "Toms page".
                    int result = TemplateAction.TemplateDo.UpdateTemplateSingleNameDes(Request.QueryString["TPID"], this.ProgrammeName.Text.Replace("'",""), this.ProgrammeDes.Text.Replace("'", ""));
                    // Any result above -1 counts as success. An exception shows the same failure
                    // text as a result of -1 or below.
                    if (result > -1)
                    {
                        msg.Text = "<font color='red'>操作提示：修改成功！</font>";
                    }
                    else
                    {
                        msg.Text = "<font color='red'>操作提示：修改失败！</font>";
                    }
                }
                catch { msg.Text = "<font color='red'>操作提示：修改失败！</font>"; }
            }
        }
    }
}
