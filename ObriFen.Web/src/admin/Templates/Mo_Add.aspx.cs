/*
 * Admin page that adds a template scheme. A non-empty ProgrammeName becomes a TemplateModel passed
 * to TemplateDo.AddTemplate, and any result above -1 shows a success alert and goes to
 * Mo_Manage.aspx. An empty name, a lower result or an exception leaves the page with no message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.TemplateAction;
using ObriFen.Common;
using ObriFen.Web;

namespace ObriFen.Web.admin.Templates
{
    public partial class Mo_Add : AdminValidatePages
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            WebUtility.WebControlOnblur(ProgrammeName);
            WebUtility.WebControlOnblur(ProgrammeDes);
        }

        protected void addBtn_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ProgrammeName.Text))
            {
                try
                {
                    TemplateModel tpm = new TemplateModel(0, ProgrammeName.Text, ProgrammeDes.Text, 0);
                    int result=TemplateDo.AddTemplate(tpm);
                    if (result > -1)
                    {
                        alert.showAndGo("恭喜你！添加模板方案成功！", "Mo_Manage.aspx");
                    }
                }
                catch { }
            }
        }
    }
}
