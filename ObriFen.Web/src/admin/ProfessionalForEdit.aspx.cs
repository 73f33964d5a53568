/*
 * Admin page that hosts the ProfessionalForEdit control; Page_Load only sends visitors without an
 * admin session to Default.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class ProfessionalForEidt : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
                return;
            }
        }
    }
}
