/*
 * Lists YX_TrainingInfo rows, fifteen per page, filterable by ComType and by one like search on a
 * column chosen in ddlType. A search posts to btnSearch_Click, which encodes the choice as a
 * condition query value and redirects. BindData later accepts that value only in the exact shape
 * btnSearch_Click produces. Requests with action=del delete one row by newsId when an admin
 * session exists. Batch actions go through BatchOperation and then reload the same URL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ObriFen.Common;
using ObriFen.BLL;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public class ProfessionalAdmin : System.Web.UI.Page
    {

        #region PageUserControl
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        #endregion

        protected System.Web.UI.WebControls.TextBox txtKey;
        protected System.Web.UI.WebControls.DropDownList ddlType;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected ObriFen.Web.controls.OtherData OtherData1;
        protected System.Web.UI.WebControls.Repeater NewsList;
        protected System.Web.UI.WebControls.HiddenField valuelist;
        protected System.Web.UI.WebControls.Button Button2;
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["page"] != null)
            {
                // A non-numeric page value makes Convert throw out of Page_Load.
                pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
            }
            else
            {
                pageIndexNow = 1;
            }
            // A missing newsId is null rather than empty, so it passes the first test. Only
            // action=del decides whether the delete path is taken.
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
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
            OtherData1.Url = Request.Url.AbsolutePath;
            OtherData1.Type = "|5|";
        }

        public void BindData()
        {
            string condition = " 1=1 ";
            try
            {
                // A type value replaces the 1=1 start outright. A non-numeric type is ignored, and
                // the list is not filtered by type.
                if (!string.IsNullOrEmpty(Request.QueryString["type"])) condition = " ComType=" + int.Parse(Request.QueryString["type"]);
            }
            catch { }
            if (!string.IsNullOrEmpty(Request.QueryString["condition"]))
            {
                string cond = Request.QueryString["condition"];
                int likeAt = cond.IndexOf(" like '%");
                // For "title like '%abc%'", likeAt is 5 and the length is 18, which is at least
                // 15. The text ends with %'. The column prefix "title" must be an item of ddlType.
                // Requiring likeAt > 0 rejects text that begins with the marker. The length test
                // keeps the 8-character opening and the 2-character ending from overlapping.
                if (likeAt > 0 && cond.Length >= likeAt + 10 && cond.EndsWith("%'") && ddlType.Items.FindByValue(cond.Substring(0, likeAt)) != null)
                {
                    string key = cond.Substring(likeAt + 8, cond.Length - likeAt - 10);
                    // With likeAt 5 and length 18, the key is Substring(13, 3), which gives "abc".
                    // The key goes through replaceStr, its single quotes are doubled, and it is
                    // placed back between the like quotes.
                    condition = condition + " and " + cond.Substring(0, likeAt) + " like '%" + ObriFen.DBUtility.WebUtility.replaceStr(key).Replace("'", "''") + "%'";
                }
            }

            Pager p = new Pager();
            NewsList.DataSource = p.PageSelect(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, "YX_TrainingInfo", "*", "YX_ID", 15, pageIndexNow, 1, condition);
            NewsList.DataBind();
            // The paging links carry type and condition so later pages keep both filters.
            ShowPageText = p.PageText("ProfessionalAdmin.aspx?type=" + Server.UrlEncode(Request.QueryString["type"]) + "&condition=" + Server.UrlEncode(Request.QueryString["condition"]));
        }
        public void DelData(string newsid)
        {
            // newsid is sent as a parameter. A null value becomes DBNull, which matches no YX_ID.
            ObriFen.DBUtility.SqlHelper.ExecuteNonQuery(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_TrainingInfo where YX_ID=@id", new SqlParameter[] { new SqlParameter("@id", (object)newsid ?? DBNull.Value) });
            BindData();
        }

        public string ShowTitle(string str)
        {
            return WebUtility.GetLengthAll(str, 6);
        }
        protected void BatchOperation_OnClick(object sender, System.EventArgs e)
        {
            BatchOperation.Operation(valuelist, sender, "YX_TrainingInfo");
            // Redirecting to the same URL reloads the list with the current filters and page after
            // the batch change.
            Response.Redirect(Request.Url.ToString());
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string url = "";
            // Builds the column like '%key%' shape that BindData accepts. With an empty key, no
            // condition is added and only type remains.
            if (!string.IsNullOrEmpty(txtKey.Text)) { url = "&condition=" + Server.UrlEncode(ddlType.Text + " like '%" + WebUtility.InputText(txtKey.Text) + "%'"); }
            Response.Redirect("ProfessionalAdmin.aspx?type=" + Request.QueryString["type"] + url);
        }


    }
}
