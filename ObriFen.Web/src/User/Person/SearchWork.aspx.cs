/*
 * Search page whose only server-side action passes the request to SearWorkResult.aspx with
 * Server.Transfer, so that page runs in the same request and sees the posted form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace ObriFen.Web.User.Person
{
    public partial class SearchWork : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        protected void Button3_Click(object sender, EventArgs e)
        {
            Server.Transfer("SearWorkResult.aspx");
        }
    }
}
