/*
 * Shows the current company's job templates in a paged repeater, 15 rows per page, using the page
 * number from the query string. BindData filters on YX_Type 0 and the userid inherited from
 * PageBase, then asks Pager for that page and for its navigation HTML, stored in ShowPageText.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.DBUtility;


namespace ObriFen.Web.User.Company
{
    public partial class Job_Template_Manage : PageBase
    {
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["page"] != null)
            {
                // A non-numeric page value falls back to page 1, and so does a missing one.
                try
                {
                    pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
                }
                catch
                {
                    pageIndexNow = 1;
                }
            }
            else
            {
                pageIndexNow = 1;
            } 
            if (!Page.IsPostBack)
            {
                BindData();
            }

        }
        public void BindData()
        {
            // Any failure in paging or binding is swallowed, which leaves the repeater unbound and
            // ShowPageText empty.
            try
            {
                Pager page = new Pager();

                string strWhere = "   YX_Type=0 and YX_CompanyID=" + userid + "";
                jobList.DataSource = page.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_JobTemplate", "*", "YX_ID", 15, pageIndexNow, 1, strWhere);
                jobList.DataBind();
                ShowPageText = page.PageText("Job_Template_Manage.aspx");
            }
            catch{ }
        }
    }
}
