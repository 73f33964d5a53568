/*
 * Admin list of YX_Curricula rows, 15 per page, filtered by kind, type and a search condition
 * carried in the query string. Page_Load works out the page number and kind, runs a delete when
 * asked, then binds on first load. BindData turns the query values into a WHERE fragment for
 * Pager.PageSelect and builds the paging links. The search button writes the condition into the
 * URL, and BuildSearchTerm checks and rebuilds it before it joins the filter.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class CurriculaManage : System.Web.UI.Page
    {
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        public string _kindid = "0";
        protected void Page_Load(object sender, EventArgs e)
        { 
            OtherData1.Url="CurriculaManage.aspx";
            OtherData1.Type = "|4|";
            if(Request.QueryString["page"]!=null)
            {
                // A non-numeric page falls back to 1; any integer, zero or negative included, is
                // kept as given.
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
                pageIndexNow =1;
            }
            // Request[...] is null when the key is absent, and null is not "", so this branch runs
            // whenever action=del; only a request with an admin session reaches the delete.
            if (Request["newsId"] != "" && Request["action"] == "del")
            {
                if (Session["admin"] == null)
                {
                    alert.RedirectUrl("Default.aspx");
                }
                else
                {
                    DelData(Request["newsId"]);
                }
            }
            // When kindid is absent, _kindid becomes null, so BindData applies no kind filter and
            // the paging link leaves kindid out; kindid=0 filters on YX_Kind=0.
            if (Request["kindid"] != "")
            {
                _kindid = Request["kindid"];
            }
            if (!this.Page.IsPostBack)
            {
                BindData();
            }

        }
        public void BindData()
        {
            string strTerm = " 1=1 ";
            int kindValue;
            // Only values that parse as integers reach the SQL text; for example, kindid=3 with
            // type=2 gives "YX_Kind=3 and YX_Type=2".
            if (int.TryParse(_kindid, out kindValue))
                strTerm = "YX_Kind=" + kindValue;
            int typeValue;
            if (int.TryParse(Request.QueryString["type"], out typeValue))
                strTerm = strTerm + " and YX_Type=" + typeValue;
            if (!string.IsNullOrEmpty(Request.QueryString["condition"]))
            {
                string searchTerm = BuildSearchTerm(Request.QueryString["condition"]);
                if (searchTerm != null)
                {
                    strTerm = strTerm + " and " + searchTerm;
                }
            }
            // Any failure while paging or binding is swallowed, which leaves the list unbound and
            // ShowPageText empty.
            try
            {
                Pager p = new Pager();
                NewsList.DataSource = p.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Curricula", "*", "YX_ID", 15, pageIndexNow, 1, strTerm);
                NewsList.DataBind();
                //输出分页控件的文字
                ShowPageText = p.PageText("CurriculaManage.aspx?type=" + Server.UrlEncode(Request.QueryString["type"]) + (string.IsNullOrEmpty(_kindid) ? "" : "&kindid=" + Server.UrlEncode(_kindid)) + "&condition=" + Server.UrlEncode(Request.QueryString["condition"]));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Accepts only "column like '%key%'" where column is a value in ddlType, and rebuilds the
        /// text so that every quote in key is doubled. For "YX_Name like '%ab''c%'", the marker is
        /// at 7, and the key taken from 15 with length 22-7-8-2=5 is "ab''c"; it is undoubled to
        /// "ab'c" and doubled back, giving the same string. Any other shape returns null and adds
        /// no search filter.
        /// </summary>
        private string BuildSearchTerm(string condition)
        {
            const string marker = " like '%";
            int pos = condition.IndexOf(marker, StringComparison.Ordinal);
            // pos <= 0 rejects both a missing marker and an empty column name; the length check
            // keeps the key length from going negative.
            if (pos <= 0 || !condition.EndsWith("%'", StringComparison.Ordinal) || condition.Length < pos + marker.Length + 2)
                return null;
            string column = condition.Substring(0, pos);
            if (ddlType.Items.FindByValue(column) == null)
                return null;
            string key = condition.Substring(pos + marker.Length, condition.Length - pos - marker.Length - 2).Replace("''", "'");
            return column + marker + key.Replace("'", "''") + "%'";
        }
        public void DelData(string newsid)
        {
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Curricula where YX_ID=@YX_ID", new SqlParameter("@YX_ID", (object)newsid ?? DBNull.Value));
            BindData();
        }
            public string ShowName(string kindId)
     {
         string kindName;
         kindName=(string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,"select YX_ZhuanYeName from YX_ZhuanYeManage where YX_ID=@YX_ID", new SqlParameter("@YX_ID", (object)kindId ?? DBNull.Value));
         return kindName;
     }

        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {
            BatchOperation.Operation(valuelist, sender, "YX_Curricula");
            Response.Redirect(Request.Url.ToString());
        }
      

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string strQuery = "";
            if (!string.IsNullOrEmpty(txtKey.Text))
            {
                // Quotes are doubled here and the whole condition is URL-encoded; BuildSearchTerm
                // undoes and redoes the doubling. Only type and condition are carried into the new
                // URL.
                strQuery = "&condition=" + Server.UrlEncode(ddlType.Text + " like '%" + txtKey.Text.Replace("'", "''") + "%'");
            }
            Response.Redirect("CurriculaManage.aspx?type=" + Request.QueryString["type"] + strQuery);
        }
    }
}
