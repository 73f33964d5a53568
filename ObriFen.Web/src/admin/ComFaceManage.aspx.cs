/*
 * Admin page that lists YX_Face records through Pager one page at a time. It deletes a record when
 * the request carries JL_ID with action=del. Page_Load reads the page number, performs any delete,
 * then binds the list on the first request. ShowStr, ShowUser and ShowUserName are public helpers;
 * the last two each turn a region user id into a login name or a personal name with one query.
 */
namespace ObriFen.Web.admin
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ObriFen.Common;
    using ObriFen.DBUtility;

    public class ComFaceManage : Page
    {
        protected HtmlForm form1;
        protected Repeater jobList;
        /// <summary>
        /// Page_Load sets this from the page query value on every request before any binding, so it
        /// stays 1 only when that value is absent.
        /// </summary>
        public int pageIndexNow = 1;
        /// <summary>
        /// BindData fills this with the pager links for ComFaceManage.aspx.
        /// </summary>
        public string ShowPageText = "";
        protected AdminValidate AdminValidate1;

        public void BindData()
        {
            Pager pager = new Pager();
            this.jobList.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Face", "*", "YX_ID", 15, pageIndexNow, 1, "");
            this.jobList.DataBind();
            ShowPageText = pager.PageText("ComFaceManage.aspx");
        }

        public void DelAction(string _id)
        {
            if (!string.IsNullOrEmpty(_id))
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Face where YX_ID=@id", new SqlParameter[] { new SqlParameter("@id", _id) });
                // Rebinds so the list no longer shows the deleted row. On a first request,
                // Page_Load binds once more right after this.
                this.BindData();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (base.Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (Request.QueryString["page"] != null)
            {
                // Convert.ToInt32 throws FormatException for a non-numeric value.
                this.pageIndexNow = Convert.ToInt32(base.Request.QueryString["page"]);
            }
            else
            {
                this.pageIndexNow = 1;
            }
            if ((base.Request["JL_ID"] != "") && (base.Request["action"] == "del"))
            {
                this.DelAction(base.Request["JL_ID"].ToString());
            }
            if (!base.IsPostBack)
            {
                this.BindData();
            }
        }

        public string ShowStr(string str)
        {
            return WebUtility.GetLengthAll(WebUtility.InputText(str, str.Length), 11);
        }

        public string ShowUser(string _userId)
        {
            return (string) SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select YX_UserName from YX_Region where YX_ID=@userId", new SqlParameter[] { new SqlParameter("@userId", _userId) });
        }

        public string ShowUserName(string _userId)
        {
            // A subquery finds the user name for the region id, then the outer query returns the
            // name stored under that user name in YX_GeRenInfo.
            return ((string) SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select YX_Name from  YX_GeRenInfo where YX_UserName=(select YX_UserName from YX_Region where YX_ID=@userId)", new SqlParameter[] { new SqlParameter("@userId", _userId) }));
        }
    }
}
