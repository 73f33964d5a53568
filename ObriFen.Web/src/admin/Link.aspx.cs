/*
 * Admin page that lists link records ten per page and deletes one when the request carries
 * action=del with a delid.
 */
using System;
using System.Data.SqlClient;
using ObriFen.Common;
using ObriFen.DBUtility;
namespace ObriFen.Web.admin
{
    public partial class Link : System.Web.UI.Page
    {
        public string strWhere = "";
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["page"] != null)
            {
                // The page number comes from the query string and defaults to 1; Convert.ToInt32
                // throws FormatException on non-numeric text.
                pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
            }
            else
            {
                pageIndexNow = 1;
            }
            string strWhere = " YX_LinkID<>0";
            if (Request["delid"] != "" && Request["action"] == "del")
            {
                ObriFen.BLL.YX_Link bllLink = new ObriFen.BLL.YX_Link();
                bllLink.Delete(int.Parse(Request["delid"]));
                BindData(strWhere);
            }
            if (!this.Page.IsPostBack)
            {
                BindData(strWhere);
            }
        }


        public void BindData(string Where)
        {


            ObriFen.DBUtility.Pager pageclass = new ObriFen.DBUtility.Pager();
            // Queries YX_Link keyed on YX_LinkID, 10 rows per page, at page pageIndexNow with the
            // given filter, then reads the pager text from the same Pager instance.
            Repeater1.DataSource = pageclass.PageSelect(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, "YX_Link", "*", "YX_LinkID", 10, pageIndexNow, 1, Where);
            Repeater1.DataBind();
            ShowPageText = pageclass.PageText("Link.aspx");
        }
    }
}
