/*
 * Passes the ProgrammeContent request value to GetStringData.GetResultStr and keeps the result in
 * the public msg field; any exception leaves msg empty.
 */
namespace ObriFen.Web.admin.Templates
{
    using Common;
    using System;
    using System.Web;
    using System.Web.UI;
    using ObriFen.TemplateAction;

    public class Mo_ViewTemplateContent : AdminValidatePages
    {
        public string msg = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                GetStringData data = new GetStringData();
                this.msg = data.GetResultStr(base.Request["ProgrammeContent"]);
            }
            catch
            {
            }
        }
    }
}
