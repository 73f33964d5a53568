/*
 * Lists résumés from the YX_Jianli table fifteen per page, filtered by the type and condition
 * query-string values, and handles deleting, batch operations and keyword search. Every request,
 * postbacks included, rebinds the grid through databind. Search works by redirecting with a new
 * query string, which databind then parses back into SQL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls; 
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.Common;
using System.Text.RegularExpressions;
using ObriFen.DBUtility;
using System.Data.SqlClient;

namespace ObriFen.Web.controls
{
    public partial class EmploymentMangment : System.Web.UI.UserControl
    {
        protected string ShowPageText = "";
        private int pageIndexNow = 1;
        protected void Page_Load(object sender, EventArgs e)
        {
            OtherData1.Type = "|2|";
            OtherData1.Url = "EmploymentMangent.aspx";
            databind();
        }
        private void databind()
        {
            if (Request.QueryString["page"] != null)
            {
                // A page value that is not a number makes Convert.ToInt32 throw.
                pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
            }
            else
            {
                pageIndexNow = 1;
            }
            string where = " 1=1 ";
            if (Request.QueryString["type"] != null)
            {
                string strclassName = Request.QueryString["type"];
                Regex reg8 = new Regex(@"^[0-9]{1,}$");
                // Only an all-digit type is put into the SQL text. Any other value, or no type at
                // all, falls back to YX_ComType!=0, so the initial 1=1 is always replaced.
                if (!reg8.IsMatch(strclassName))
                {
                    ///检测传过来的type值做筛选
                    where = "YX_ComType!=0";
                }
                else
                {
                    where = "YX_ComType=" + strclassName;
                }
            }
            else
            {
                where = "YX_ComType!=0";
            }

            string condition = Request.QueryString["condition"];
            if (!string.IsNullOrEmpty(condition))
            {
                // The condition is accepted only in the exact form btnSearch builds, and only if
                // its column name is one of ddlType's values. For example, for such a column C, C
                // like '%O''Neil%' yields column C and text O''Neil, which are appended as and C
                // like '%O''Neil%'.
                Match m = Regex.Match(condition, @"^(\S+) like '%((?:[^']|'')*)%'\z");
                if (m.Success && ddlType.Items.FindByValue(m.Groups[1].Value) != null)
                {
                    where += " and " + m.Groups[1].Value + " like '%" + m.Groups[2].Value + "%'";
                }
            }
            ObriFen.DBUtility.Pager p = new DBUtility.Pager();
            GridView1.DataSource = p.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Jianli", "*", "YX_id", 15, pageIndexNow, 1,where);
            GridView1.DataKeyNames = new string[] { "YX_ID" };
            GridView1.DataBind();
            // Page links carry the type and condition forward, URL-encoded, so paging keeps the
            // current filter.
            ShowPageText = p.PageText("EmploymentMangent.aspx?type=" + Server.UrlEncode(Request.QueryString["type"]) + "&condition=" + Server.UrlEncode(Request.QueryString["condition"]));
        }
        protected void GridView1_RowDeleted(object sender, GridViewDeletedEventArgs e)
        {

        }
        /// <summary>
        /// 用户删除简历
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The key is the YX_ID data key of the clicked row. The grid is rebound only if Delete
            // returns a positive count.
            int delint = (new ObriFen.BLL.YX_Jianli()).Delete(GridView1.DataKeys[e.RowIndex].Value.ToString());
            if (delint > 0)
            {
                databind();
            }
        }
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            databind();
          
        }
        protected string GetName(string usreType)
        {
            return WebUtility.GetNameById(usreType);
        }
        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {
            BatchOperation.Operation(valuelist, sender, "YX_Jianli");
            // Redirecting to the same URL reloads the list after the batch change.
            Response.Redirect(Request.Url.ToString());
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string condition = "";
           
            
            if (!string.IsNullOrEmpty(txtKey.Text))
            {
                // Single quotes in the keyword are doubled so the value matches the pattern
                // databind checks. An empty keyword redirects with only the type.
                condition = "&condition=" + Server.UrlEncode(ddlType.Text + " like '%" + txtKey.Text.Replace("'", "''") + "%'");
            }
            Response.Redirect("EmploymentMangent.aspx?type=" + Request.QueryString["type"] + condition);
            

        }
        
    }
}
