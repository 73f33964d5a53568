/*
 * Lists the current user's YX_Curricula rows 15 per page and deletes one on request by query
 * string. Users without role |4| are sent to Admin_Index.aspx. Page_Load reads the page number,
 * runs any delete, sets the kind filter, then binds the list on first load; a delete also rebinds
 * by itself.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
namespace ObriFen.Web.User.Organization
{
    public partial class CurriculaManage : PageBase
    {
        /// <summary>
        /// Set from ?page=; a non-numeric value falls back to 1.
        /// </summary>
        public int pageIndexNow = 1;
        public string ShowPageText = "";    
        public string _kindid = "0";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!userrole.Contains("|4|"))
            {
                Response.Redirect("Admin_Index.aspx");
                return;
            }

            if (Request.QueryString["page"] != null)
            {
                try
                {
                    this.pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
                }
                catch { this.pageIndexNow = 1; }
            }
            else
            {
                this.pageIndexNow = 1;
            }
            // The delete runs on any request with action=del, postbacks included, and it rebinds
            // the list before the first-load bind below.
            if (Request["newsId"] != "" && Request["action"] == "del") { DelData(Request["newsId"]); }
            // When kindid is absent, this sets _kindid to null and no kind filter is added; when
            // kindid is sent empty, _kindid keeps "0" and the filter becomes YX_Kind=0.
            if (Request["kindid"] != "") { _kindid = Request["kindid"]; }
            if (!this.Page.IsPostBack)
            {
                BindData(userid, usertype);
            }
        }

        public void BindData(string comid,string _type)
        {
            string _where = "";
            if (!string.IsNullOrEmpty(_kindid))
            {
                int kindValue;
                // A non-numeric kindid gives YX_Kind=NULL, which matches no row.
                _where = "   and YX_Kind=" + (int.TryParse(_kindid, out kindValue) ? kindValue.ToString() : "NULL");
            }

            try
            {
                ObriFen.DBUtility.Pager pager = new ObriFen.DBUtility.Pager();
                NewsList.DataSource = pager.PageSelect(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, "YX_Curricula", "*", "YX_ID", 15, pageIndexNow, 1, "   YX_ComID=" + comid + "  and YX_Type=" + _type + _where);
                NewsList.DataBind();
                // Errors leave the list unbound and show no message.
                ShowPageText = pager.PageText("CurriculaManage.aspx");
            }
            catch
            {
            }
        }

        public void DelData(string newsid)
        {
            try
            {
                // The YX_ComID condition limits the delete to the current user's own rows.
                ObriFen.DBUtility.SqlHelper.ExecuteNonQuery(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Curricula where YX_ID=@Id and YX_ComID=" + userid, new SqlParameter[] { new SqlParameter("@Id", newsid) });
                BindData(userid,usertype);
            }
            catch
            {
            }
        }
        public string ShowName(string kindId)
        {
            try
            {
                return (string)ObriFen.DBUtility.SqlHelper.ExecuteScalar(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select YX_ZhuanYeName from YX_ZhuanYeManage where YX_ID=@Id", new SqlParameter[] { new SqlParameter("@Id", kindId) });
            }
            catch
            {
                return "";
            }
        }
    }
}
