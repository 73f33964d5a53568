/*
 * Admin list of YX_DynamicPage rows, twenty per page. One page can be deleted first through the
 * dyID and delaction=del request values, and then the list is bound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.DBUtility;
using ObriFen.TemplateAction;

namespace ObriFen.Web.admin.Templates
{
    public class Mo_Dynamic_Manage : AdminValidatePages
    {
        protected HtmlForm form1;
        protected Repeater DynamicPage_List;

        public int pageIndexNow = 1;
        public string ShowPageText = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    // Non-numeric page text falls back to page 1 instead of failing.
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
            if (!IsPostBack)
            {
                // The delete runs only on a first load and before BindData, so the list shown
                // already leaves out the deleted entry; any failure is swallowed.
                if (!string.IsNullOrEmpty(Request["dyID"]) && Request["delaction"] == "del")
                {
                    try
                    {
                        TemplateDo.DelDynamicPage(Request["dyID"]);
                    }
                    catch
                    {
                    }
                }
                BindData();
            }
        }

        public void BindData()
        {
            try
            {
                Pager pager = new Pager();
                DynamicPage_List.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransaction, "YX_DynamicPage", "*", "DynamicPage_ID", 20, pageIndexNow, 1, "");
                DynamicPage_List.DataBind();
                // The paging links are built from the fixed page name rather than the current URL,
                // so other query values are not carried into them.
                ShowPageText = pager.PageText("Mo_Dynamic_Manage.aspx");
            }
            catch
            { 
            }
        }
    }
}
