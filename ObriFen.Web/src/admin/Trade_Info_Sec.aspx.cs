/*
 * Shows the rows Trade_Class.Class_Select returns for the Trade_ClassId query value in a GridView
 * with in-place edit, update, delete and cancel. Each grid event changes EditIndex or calls
 * Trade_Class, then binds again from the same query value. The grid's rows come only from
 * BindData.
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
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public class Trade_Info_Sec : System.Web.UI.Page
    {

        #region PageUserControl

        protected System.Web.UI.HtmlControls.HtmlForm form1;        
        protected AdminValidate AdminValidate1;
        #endregion

        protected System.Web.UI.WebControls.GridView GridView_Class;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }

            if (!this.Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request["Trade_ClassId"]))
                {
                    BindData(Request["Trade_ClassId"].ToString());
                }
                else
                {
                    alert.showAndGo("参数传递错误！", "Trade_Info.aspx");
                }
            }
        }

        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="_parentId"></param>
        public void BindData(string _parentId)
        {
            Trade_Class classBLL = new Trade_Class();
            GridView_Class.DataSource = classBLL.Class_Select(_parentId);
            // DataKeyNames exposes each row's Sec_Class_ID through DataKeys. The delete and update
            // handlers use it to find the record by row index.
            GridView_Class.DataKeyNames = new string[] { "Sec_Class_ID" };
            GridView_Class.DataBind();
        }

        protected void GridView_Class_RowEditing(object sender, GridViewEditEventArgs e)
        {
            GridView_Class.EditIndex = e.NewEditIndex;
            // Binding again after setting EditIndex is what renders the chosen row with edit
            // boxes.
            BindData(Request["Trade_ClassId"].ToString());
        }

        protected void GridView_Class_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            Trade_Class classBLL = new Trade_Class();
            classBLL.ClassSec_Delete(GridView_Class.DataKeys[e.RowIndex].Value.ToString());

            BindData(Request["Trade_ClassId"].ToString());
        }

        protected void GridView_Class_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            Trade_Class classBLL = new Trade_Class();
            // The new name is read from the first control of the first cell and trimmed before
            // saving. That control is a TextBox only while the row is in edit mode.
            classBLL.ClassSec_Update(GridView_Class.DataKeys[e.RowIndex].Value.ToString(), ((TextBox)GridView_Class.Rows[e.RowIndex].Cells[0].Controls[0]).Text.ToString().Trim());
            


            // EditIndex -1 leaves edit mode, and the rebind shows the saved value.
            GridView_Class.EditIndex = -1;
            BindData(Request["Trade_ClassId"].ToString());
        }

        protected void GridView_Class_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            GridView_Class.EditIndex = -1;
            BindData(Request["Trade_ClassId"].ToString());
        }

        protected void GridView_Class_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Only rows in plain or alternate state get the confirm prompt, which names the
                // first cell's text. The first control of the third cell must be a LinkButton, or
                // the cast throws.
                if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
                {
                    ((LinkButton)e.Row.Cells[2].Controls[0]).Attributes.Add("onclick", "javascript:return confirm('你确认要删除：\"" + e.Row.Cells[0].Text + "\"吗?')");
                }
            }
        }
    }
}
