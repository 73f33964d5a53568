/*
 * On the first request, loads the logged-in organization's name into CurrentName for the page to
 * display; it stays empty if loading fails.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Common;

namespace ObriFen.Web.User.Organization
{
    public partial class Inte_admin : PageBase
    {
        public string CurrentName = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // A non-numeric user id or a failed lookup throws, and the empty catch leaves
                    // CurrentName as string.Empty.
                    CurrentName = new ObriFen.BLL.InterRegInfo().GetAllOrganInfo(int.Parse(this.userid), 1).yx_InterName;
                }
                catch
                {
                }
            }
        }
    }
}
