/*
 * Public list of onlinemsg rows paged by id, 10 per page, with no filter. It reads through
 * ConnectionStringLocalTransaction rather than the Hr connection used by the other pages.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web
{
    public partial class msglist : System.Web.UI.Page
    {
        public int pageIndexNow = 1; //当前页索引
        public string ShowPageText = ""; //分页文本
        protected void Page_Load(object sender, EventArgs e)
        {
            //分页索引
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    // Non-numeric or out-of-range page values fall back to 1.
                    pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
                }
                catch { pageIndexNow = 1; }
            }
            else { pageIndexNow = 1; }
            if (!Page.IsPostBack)
            {
                InitBindData();
            }
        }
        public void InitBindData()
        {
            // Any failure leaves the repeater empty and ShowPageText blank.
            try
            {
                Pager pager = new Pager();
               msg.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransaction, "onlinemsg", "*", "id", 10, pageIndexNow, 1, "");
               msg.DataBind();
                // The page links point back to msglist.aspx with no other parameters.
                ShowPageText = pager.PageText("msglist.aspx");
            }
            catch { }
        }
    }
}
