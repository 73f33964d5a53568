/*
 * Lists professional records for the current user in GridView1 and deletes them together with
 * their curricula rows. userid and usertype come from the ControlsBase base class. The grid is
 * bound on first load and after paging or a successful delete, and the delete link of each normal
 * row gets a browser confirm.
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

namespace ObriFen.Web.controls
{
    public partial class PfofessionalManage : User.Organization.ControlsBase
    {
        public  string clientId = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                
                dataBind();

            }
        }

        private void dataBind()
        {
              Professional bll = new Professional();
              GridView1.DataSource = bll.GetCurrenUserList(userid, usertype);

              // YX_ID becomes each row's DataKey, which is used as the key when deleting.
              GridView1.DataKeyNames = new string[] { "YX_ID" };
              GridView1.DataBind();

        }

        #region 事件
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int result = new ObriFen.BLL.Professional().DeleteProfessional(GridView1.DataKeys[e.RowIndex].Value.ToString());
           
            // YX_Curricula rows whose YX_Kind equals the deleted key are removed as well, whatever
            // result the first delete returned.
            int deleteruslt=SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,"delete from YX_Curricula where YX_Kind=@YX_Kind",new SqlParameter[] { new SqlParameter("@YX_Kind", GridView1.DataKeys[e.RowIndex].Value.ToString()) });
  
            // The grid is rebound only when the professional delete affected rows.
            if (result > 0)
            {
                dataBind();
            }
        }


        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            dataBind();
        }

        protected string CutString(string ka)
        {
            // A string longer than 20 characters becomes its first 20 characters plus "...", so 25
            // characters become 23. Shorter strings pass unchanged.
            if (ka.Length > 20)
            { 
                return ka.Substring(0, 20) + "..."; 
            }
            return ka;
 
        }

        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // RowState is a flags value, so rows that combine Normal or Alternate with Edit or
                // Selected don't match and get no confirm. Cell 4 must hold a LinkButton with ID
                // DELETE; otherwise the call on null throws.
                if (e.Row.RowState == DataControlRowState.Normal 
                    || e.Row.RowState == DataControlRowState.Alternate)
                {
                    ((LinkButton)(e.Row.Cells[4].Controls[0].FindControl("DELETE"))).Attributes.Add(
                        "onclick", "javascript:return confirm('你确认要删除：吗?')");
                }
            }
        }
        #endregion
    }
}
