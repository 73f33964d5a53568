/*
 * Gates the job-management page to users whose role string contains "|1|", redirecting others to
 * Admin_Index.aspx. On first load it fills CurrentName with the user's organization name for the
 * markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Web.controls;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.DBUtility;

namespace ObriFen.Web.User.Organization
{
    public class JobManager : PageBase
    {
        protected HtmlForm Form1;
        protected allHead allHead1;
        protected left left1;
        protected InterJobManager1 InterJobsManager1;
        protected allBottom allBottom1;

        protected string CurrentName=string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!userrole.Contains("|1|")) Response.Redirect("Admin_Index.aspx");
            if (!IsPostBack)
            {
                try
                {
                    InterRegInfo ir = new InterRegInfo();
                    // A non-numeric userid or a failed lookup is swallowed, which leaves
                    // CurrentName empty.
                    OrganInfo org = ir.GetAllOrganInfo(int.Parse(userid), 1);
                    CurrentName = org.yx_InterName;
                }
                catch 
                {
                }
            }
        }
    }
}
