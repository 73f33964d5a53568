/*
 * Defines the admin validation control that admin pages embed; its behaviour comes from
 * AdminValidateControls, and its own load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient; 
using ObriFen.DBUtility;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public class AdminValidate :AdminValidateControls
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

    }
}
