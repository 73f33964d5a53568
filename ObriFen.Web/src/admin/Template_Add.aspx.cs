/*
 * Sends visitors without an "admin" session value to Default.aspx; otherwise this code does
 * nothing more.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class Template_Add : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
        }
    }
}
