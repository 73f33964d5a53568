/*
 * Hosts the professional management control for users holding role 3 and, on the first load, reads
 * the organization name into CurrentName for the page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
namespace ObriFen.Web.User.Organization
{
    public partial class WebFormProM : PageBase
    {
        public string CurrentName = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!userrole.Contains("|3|"))
            {
                Response.Redirect("Admin_Index.aspx");
            }
            if (!IsPostBack)
            {
                try
                {
                    ObriFen.BLL.InterRegInfo bll = new ObriFen.BLL.InterRegInfo();
                    ObriFen.Model.OrganInfo model = new ObriFen.Model.OrganInfo();
                    model = bll.GetAllOrganInfo(int.Parse(userid),1);
                    // A missing record or a non-numeric user ID throws here and is swallowed,
                    // leaving CurrentName empty.
                    CurrentName = model.yx_InterName;
                }
                catch { }
            }
        }
    }
}
