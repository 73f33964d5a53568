/*
 * User control that lists organization accounts of one type in GridView1. Page_Load binds on every
 * request, postbacks included, when userType is 0, 2 or 3; any other or missing value leaves the
 * grid unbound. The delete and paging handlers read userType again and rebind after their change.
 * The YX_ID data keys supply the record ID for deletion.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Model;

namespace ObriFen.Web.controls
{
    public partial class HighSchoolAdmin : System.Web.UI.UserControl
    {

        protected void Page_Load(object sender, EventArgs e)
        {

            string sql = Request.QueryString["userType"];

            if (sql != null)
            {
                switch (sql)
                {
                    case "0":
                        this.bind(0);
                        break;
                    case "2":
                        this.bind(2);
                        break;
                    case "3":
                        this.bind(3);
                        break;
                }

            }


        }

        private void bind(int userTypeId)
        {
            GridView1.DataSource = new InterRegInfo().GetAllOrganInfo(userTypeId);
            // YX_ID as the data key lets RowDeleting turn a row index on the current page into a
            // record ID.
            GridView1.DataKeyNames = new string[] { "YX_ID" };
            GridView1.DataBind();
        }

        #region 实现删除和查询的功能
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

            int result = new InterRegInfo().InterDelete(int.Parse(GridView1.DataKeys[e.RowIndex].Value.ToString()));

            // Rebinding after the delete removes the row from the grid.
            this.bind(int.Parse(Request.QueryString["userType"].ToString()));

        }
        #endregion

        protected string CutString(string value)
        {
            // A 25-character value becomes its first 20 characters plus "...", 23 in all; values
            // of 20 or fewer characters come back unchanged.
            if (value.Length > 20)
            {
                return value.Substring(0, 20) + "...";
            }
            else
                return value;
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // PageIndex must be set before rebinding so the grid shows the requested page.
            this.GridView1.PageIndex = e.NewPageIndex;
            this.bind(int.Parse(Request.QueryString["userType"].ToString()));
        }
}
}
