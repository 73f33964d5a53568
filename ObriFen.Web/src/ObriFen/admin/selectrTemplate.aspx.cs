/*
 * Admin page that hosts a template list control and an admin validation control; on each load it
 * sends requests without an admin session value to alert.RedirectUrl with Default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ObriFen.admin
{
    /// <summary>
    /// 调用模版功能页面
    /// </summary>
    public class selectrTemplate : System.Web.UI.Page
    {
        protected Literal i1;
        protected HtmlForm form1;
        protected ObriFen.Web.admin.AdminValidate AdminValidate1;
        protected ObriFen.Web.TemplateManage TemplateList1;

        protected void Page_Load(object sender, EventArgs e)
        {
           
            // Only the presence of the "admin" session key is checked; its value is never read.
            if (Session["admin"] == null)
            {
                Common.alert.RedirectUrl("Default.aspx");
            }
        }
    }
}
