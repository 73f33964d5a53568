/*
 * Admin page that hosts the label manager control. On each load it sends requests without an admin
 * session value to alert.RedirectUrl with Default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ObriFen.Web.admin
{
    public class labelManager : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected ObriFen.Web.controls.LabelManager LabelManager1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                Common.alert.RedirectUrl("Default.aspx");
            }
        }
    }
}
