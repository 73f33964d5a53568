/*
 * Page class with an empty Page_Load; it binds nothing, so the rptII repeater declared for it gets
 * no data from this code.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.DBUtility;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class JobModel : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }
}
