/*
 * Shows the current user's news in GridView1 and handles paging and deletion. Each handler ends by
 * calling bind, which reloads the rows from AddNews for userid and usertype and rebinds the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using System.Data.SqlClient;

namespace ObriFen.Web.controls
{
    public partial class NewsManagment : User.Organization.ControlsBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            bind();
        }
           protected void bind()
        {


               AddNews bll = new AddNews();

               GridView1.DataSource = bll.GetCurrentUserNews(userid, usertype);

               // Makes yx_id the row key so deletion can read each row's id from DataKeys.
               GridView1.DataKeyNames = new string[] { "yx_id" };

               GridView1.DataBind();

            
        }

               #region   GridView中的分页事件
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Set before bind so the rebound grid shows the chosen page.
            GridView1.PageIndex = e.NewPageIndex;
            bind();
        }
        #endregion

        #region GridView中的删除事件
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            AddNews bll=new AddNews();
            bll.DeleteNews(GridView1.DataKeys[e.RowIndex].Value.ToString());
            bind();

        }

        #endregion
    }

}
