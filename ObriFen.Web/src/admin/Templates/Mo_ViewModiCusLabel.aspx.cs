/*
 * Admin preview of a custom label: it passes the posted CusLabelContent through
 * GetStringData.GetResultStr and exposes the result in msg for the markup. Any error leaves msg as
 * "". Access checks come from the AdminValidatePages base class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.TemplateAction;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin.Templates
{
    public class Mo_ViewModiCusLabel : AdminValidatePages
    {
        public string msg = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                GetStringData getStr = new GetStringData();
                msg = getStr.GetResultStr(Request["CusLabelContent"]);
            }
            catch { }
        }
    }
}
