/*
 * Page_Load does nothing, so this code-behind adds no behaviour to the user control beyond what
 * UserControl itself provides.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Web;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.Common;

namespace ObriFen.Web
{
    public partial class Navigator : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
