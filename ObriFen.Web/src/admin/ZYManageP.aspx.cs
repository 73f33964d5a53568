/*
 * Admin grid of YX_ZhuanYeManage rows with YX_TypeId=0, keyed by YX_ID. Deleting a row removes it
 * through Professional.DeleteProfessional and also removes YX_Curricula rows whose YX_Kind equals
 * that key. Paging and successful deletes rebind the grid, and each delete link gets a browser
 * confirm.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using ObriFen.BLL;
using ObriFen.Common;
using System.Data;
using System.Data.SqlClient;

namespace ObriFen.Web.admin
{
    public partial class ZYManageP : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The admin check runs only on the first request; return skips binding for
                // visitors without the session entry.
                if (Session["admin"] == null)
                {
                    ObriFen.Common.alert.RedirectUrl("Default.aspx");
                    return;
                }
                dataBind();
            }
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        private void dataBind()
        {
            DataSet ds = new DataSet();
            ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from YX_ZhuanYeManage where YX_TypeId=0", null);
            GridView1.DataSource = ds;
            // Setting DataKeyNames lets the delete handler read each row's YX_ID from DataKeys by
            // row index.
            GridView1.DataKeyNames = new string[] { "YX_ID" };
            GridView1.DataBind();
        }

        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int ret = 0;
            ret = new ObriFen.BLL.Professional().DeleteProfessional(GridView1.DataKeys[e.RowIndex].Value.ToString());
            // This delete runs whatever DeleteProfessional returned.
            int result = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Curricula where YX_Kind=" + GridView1.DataKeys[e.RowIndex].Value.ToString(), null);

            // The grid is rebound only when DeleteProfessional reports a positive count.
            if (ret > 0)
            {
                dataBind();
            }
        }
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Paging needs a rebind because the data source is not kept between requests.
            GridView1.PageIndex = e.NewPageIndex;
            dataBind();  //rebind the GridView
        }

        protected string CutString(string ka)
        {
            // Text of exactly 20 characters comes back whole; 25 characters return the first 20
            // plus "...".
            if (ka.Length > 20)
            {
                return ka.Substring(0, 20) + "...";
            }
            else
                return ka;
        }
       
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Only plain and alternate rows get the confirm, and a false answer stops the
                // delete postback. The button is looked up as DELETE inside the first control of
                // the fifth cell.
                if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
                    ((LinkButton)e.Row.Cells[4].Controls[0].FindControl("DELETE")).Attributes.Add("onclick", "javascript:return confirm('你确认要删除吗?')");
            }
        }
    }
}
