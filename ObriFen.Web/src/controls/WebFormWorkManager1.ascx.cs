/*
 * Job list control for job types other than 0. On first load, Bind reads page, type and condition
 * from the query string, builds the WHERE text, pages YX_Job at 3 rows per page through Pager, and
 * stores the pager link markup. Search redirects to InterJobManager.aspx with the filter in the
 * URL. Delete and batch operations redirect to the current URL to reload the list. OtherData1 gets
 * its Type and Url on every load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using ObriFen.DBUtility;
using ObriFen.Common;
using ObriFen.BLL;
using ObriFen.Model;


namespace ObriFen.Web.controls
{
    public partial class InterJobManager1 : System.Web.UI.UserControl
    {
        protected string ShowPageText = "";
        private int pageIndexNow = 1;
        protected void Page_Load(object sender, EventArgs e)
        {
            OtherData1.Type = "|1|";
            OtherData1.Url = "InterJobManager.aspx";

            if (!IsPostBack)
                this.Bind();
        }

        #region "删除的操作"

        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int result = new PublishJobs().DeleteCurrentJob(GridView1.DataKeys[e.RowIndex].Value.ToString());

            if (result > 0)
            {
                // The page reloads only when the deletion reports more than 0 rows.
                Response.Redirect(Request.Url.ToString());
            }
        }

        #endregion



        #region 数据绑定
        protected void Bind()
        {
            if (Request.QueryString["page"] != null)
            {
                // There is no fallback here: a non-numeric page value throws.
                pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
            }
            else
            {
                pageIndexNow = 1;
            }

            string sql = "";
            int jobType;

            // type must parse as an integer, for example type=2 gives "YX_Type=2"; a missing or
            // non-numeric value lists every type except 0.
            if (!string.IsNullOrEmpty(Request.QueryString["type"]) && int.TryParse(Request.QueryString["type"], out jobType))
            {
                sql = "YX_Type=" + jobType;
            }
            else
            {
                sql = "YX_Type!=0";
            }

            if (IsSafeCondition(Request.QueryString["condition"]))
            {
                sql += " and " + Request.QueryString["condition"];
            }

            Pager myPager = new Pager();
            GridView1.DataSource = myPager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Job", "*", "YX_id", 3, pageIndexNow, 1, sql);
            GridView1.DataKeyNames = new string[] { "YX_ID" };
            GridView1.DataBind();
            // type and condition are both encoded into the pager links, even when empty, so paging
            // keeps the filter.
            ShowPageText = myPager.PageText("InterJobManager.aspx?type=" + Server.UrlEncode(Request.QueryString["type"]) + "&condition=" + Server.UrlEncode(Request.QueryString["condition"]));
            
        }

        /// <summary>
        /// Accepts only "&lt;column&gt; like '%...%'", where the column is word characters, dots or
        /// brackets and any quote inside is doubled; anything else is left out of the WHERE text.
        /// </summary>
        private static bool IsSafeCondition(string condition)
        {
            return !string.IsNullOrEmpty(condition)
                && Regex.IsMatch(condition, @"^[\w\.\[\]]+ like '%(?:[^']|'')*%'$");
        }
        #endregion

        #region "批处理"
        protected void BatchOperation_OnClick(object sender, EventArgs e)//批处理操作
        {
            BatchOperation.Operation(valuelist, sender, "YX_Job");
            Response.Redirect(Request.Url.ToString());

        }
        #endregion

       


        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string url = "";
            if (!string.IsNullOrEmpty(txtKey.Text))
            {
                // Quotes are doubled so a key such as o'neil becomes o''neil and still fits the
                // pattern; an empty key sends no condition at all.
                url = "&condition=" + Server.UrlEncode(ddlType.Text+" like '%"+txtKey.Text.Replace("'", "''")+"%'");
            }
            // type is passed back as received so the list stays on the same job type.
            Response.Redirect("InterJobManager.aspx?type=" + Request.QueryString["type"] + url);
        }
}
}
