/*
 * Admin page for editing the cities of one province, identified by the provid request value, in an
 * inline-editable grid. Page_Load redirects when there is no admin session. On the first load it
 * binds the grid, or sends the user back when provid is missing. The edit, update, cancel and
 * delete handlers each act on the row's CityId data key and then rebind from Request["provid"], so
 * provid has to stay in the request on every postback.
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
using ObriFen.DBUtility;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.Model;

namespace ObriFen.Web.admin
{
    public partial class CityManage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }

            if (!Page.IsPostBack)
            {
               
                if (!string.IsNullOrEmpty(Request["provid"]))
                {
                    BindData(Request["provid"].ToString());
                }
                else
                {
                    alert.showAndGo("参数传递错误！","Area_Manage.aspx");
                }
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="_parentId"></param>
        public void BindData(string _parentId)
        {
                GridView_Class.DataSource = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from YX_City where ProviceId=@ProviceId", new SqlParameter[] { new SqlParameter("@ProviceId", (object)Request["provid"] ?? DBNull.Value) });
                // CityId is set as the data key before DataBind, which lets the row handlers read
                // DataKeys[e.RowIndex].
                GridView_Class.DataKeyNames = new string[] { "CityId" };
                GridView_Class.DataBind();
        }

        protected void GridView_Class_RowEditing(object sender, GridViewEditEventArgs e)
        {

            // Setting EditIndex takes effect only after rebinding, which then renders that row
            // with text boxes.
            GridView_Class.EditIndex = e.NewEditIndex;
            BindData(Request["provid"].ToString());
        }

        protected void GridView_Class_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
             SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_City where CityId=" + GridView_Class.DataKeys[e.RowIndex].Value.ToString()+"");
            BindData(Request["provid"].ToString());
        }

        protected void GridView_Class_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
                             // The new name is taken from the first control of the first cell,
                             // which in edit mode is the grid's TextBox, and is trimmed before
                             // saving.
                             SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_City set CityName=@CityName where CityId=" + GridView_Class.DataKeys[e.RowIndex].Value.ToString() + "", new SqlParameter[] { new SqlParameter("@CityName", ((TextBox)GridView_Class.Rows[e.RowIndex].Cells[0].Controls[0]).Text.ToString().Trim()) });
          
            // An EditIndex of -1 returns every row to display mode.
            GridView_Class.EditIndex = -1;
            BindData(Request["provid"].ToString());
        }

        protected void GridView_Class_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            GridView_Class.EditIndex = -1;
            BindData(Request["provid"].ToString());
        }

        protected void GridView_Class_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Rows in edit mode carry the Edit flag and do not match here. Normal and
                // alternate rows get a delete confirmation on the LinkButton in the third cell,
                // quoting the city name from the first cell.
                if (e.Row.RowState.ToString() == "Normal" || e.Row.RowState == DataControlRowState.Alternate)
                {
                  ((LinkButton)( e.Row.Cells[2].Controls[0])).Attributes.Add("onclick", "javascript:return confirm('你确认要删除：\"" + e.Row.Cells[0].Text + "\"吗?')");
                }
            }
        }
    }
}
