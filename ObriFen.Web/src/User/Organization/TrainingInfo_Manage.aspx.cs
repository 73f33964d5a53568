/*
 * Lists and deletes the training-info entries of the signed-in organization. Page_Load redirects
 * users whose userrole lacks "|4|" and parses the page number. It carries out a delete when
 * action=del arrives with newsId, then binds the list on the first load. Both the list query and
 * the delete limit rows to schoolID equal to userid and ComType equal to usertype.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.DBUtility;

namespace ObriFen.Web.User.Organization
{
    public class TrainingInfo_Manage : PageBase
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ObriFen.Web.controls.allHead allHead1;
        protected left Left1;
        protected Repeater NewsList;
        protected ObriFen.Web.controls.allBottom allBottom1;

        public int pageIndexNow = 1;
        public string ShowPageText = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // userrole holds role ids wrapped in pipes, so "|4|" matches role 4 exactly and not,
            // for example, 14.
            if (!userrole.Contains("|4|"))
            {
                Response.Redirect("Admin_Index.aspx");
            }
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    // A page value that is not a number falls back to page 1.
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
            // A missing newsId is null, which is not "", so action=del without an id still reaches
            // DelData; the null becomes DBNull and matches no row.
            if (Request["newsId"] != "" && Request["action"] == "del")
            {
                DelData(Request["newsId"]);
            }
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }
        public void BindData()
        {
            try
            {
                Pager page = new Pager();
                // Pages 15 rows at a time, keyed by YX_ID, filtered to this organization.
                NewsList.DataSource = page.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_TrainingInfo", "*", "YX_ID", 15, pageIndexNow, 1, " schoolID=" + userid + " and ComType=" + usertype);
                NewsList.DataBind();
                ShowPageText = page.PageText("TrainingInfo_Manage.aspx");
            }
            catch { }
        }
        public void DelData(string newsid)
        {
            try
            {
                // All three values are parameters, so a row is removed only when the id, the
                // school and the company type all match the signed-in user.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_TrainingInfo where YX_ID=@YX_ID and schoolID=@schoolID and ComType=@ComType", new SqlParameter("@YX_ID", (object)newsid ?? DBNull.Value), new SqlParameter("@schoolID", (object)userid ?? DBNull.Value), new SqlParameter("@ComType", (object)usertype ?? DBNull.Value));
                BindData();
            }
            catch { }
        }
        public string ShowTitle(string str)
        {
            // Shortens titles to 6 through GetLengthAll for the list.
            return WebUtility.GetLengthAll(str, 6);
        }
    }
}
