/*
 * Shows the company search form and, on submit, hands the request to SearchResult.aspx on the
 * server.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.Common;

namespace ObriFen.Web.User.Company
{
    public partial class Search : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void searchBtn_Click(object sender, EventArgs e)
        {
            // Server.Transfer keeps the posted form, so the result page can read these search
            // fields.
            Server.Transfer("SearchResult.aspx");
        }
    }
}
