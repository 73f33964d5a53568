/*
 * On each request, including postbacks, a session without an admin entry is sent to Default.aspx
 * through alert.RedirectUrl; nothing else happens on load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ObriFen.admin
{
    public partial class modify_Admin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                ObriFen.Common.alert.RedirectUrl("Default.aspx");
            }
        }
    }
}
