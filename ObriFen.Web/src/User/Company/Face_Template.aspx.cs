/*
 * Lists the signed-in company's interview templates, fifteen to a page. Page_Load reads the page
 * number from the query string, and on the first request BindData has a Pager fetch that page of
 * YX_FaceTemplate rows for the company. It binds them to the repeater and leaves the pager links
 * in ShowPageText for the markup. ShowStr shortens text for display in the list.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using ObriFen.BLL;

namespace ObriFen.Web.User.Company
{
    public class Face_Template : PageBase
    {
        protected HtmlForm form1;
        protected ObriFen.Web.controls.allHead allHead1;
        protected ComLeft ComLeft1;
        protected Repeater JLList;
        protected ObriFen.Web.controls.allBottom allBottom1;

        /// <summary>
        /// Current page, taken from the "page" query value, with 1 when it is absent.
        /// </summary>
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["page"] != null)
            {
                pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
            }
            else
            {
                pageIndexNow = 1;
            }
            
            if (!Page.IsPostBack)
            {
                // Only the first request queries the database; on postbacks the repeater keeps the
                // rows it already rendered.
                BindData(userid);
            }
        }
        public void BindData(string _comId)
        {
            // The filter limits rows to the signed-in company by joining userid into the clause.
            string whereStr = "      YX_CompanyID=" + _comId;
            Pager page = new Pager();
            // Passes the connection, the table, all columns, YX_ID as the key column, 15 rows per
            // page and the current page number.
            JLList.DataSource = page.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_FaceTemplate", "*", "YX_ID", 15, pageIndexNow, 1, whereStr);
            JLList.DataBind();
            // Called on the same Pager that ran the query, so the links it builds point back to
            // this list page.
            ShowPageText = page.PageText("Face_Template.aspx");
        }

        public string ShowStr(string str)
        {
            // Runs the text through InputText with its full length and then shortens it with
            // GetLengthAll to 11; a null str throws on str.Length.
            return WebUtility.GetLengthAll(WebUtility.InputText(str,str.Length), 11);
        }
    }
}
