/*
 * User control that shows the records from InterRegInfo.GetAllOrganInfo in a paged GridView keyed
 * by YX_ID and deletes a row by that key. Each change rebinds the grid from the database.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ObriFen.Web.controls
{
    public partial class INTERUSERCONTROL : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
              
                bind();
            }
        }

        private void bind()
        {
            GridView1.DataSource = new ObriFen.BLL.InterRegInfo().GetAllOrganInfo();
            GridView1.DataKeyNames = new string[] { "YX_ID"};
            GridView1.DataBind();
        }
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

            int r = new ObriFen.BLL.InterRegInfo().InterDelete(int.Parse(GridView1.DataKeys[e.RowIndex].Value.ToString())); 
            bind();
        }

        /// <summary>
        /// Shortens text longer than 20 characters to its first 20 plus "...", so a 25-character
        /// value becomes 23 characters; a value of exactly 20 is returned unchanged.
        /// </summary>
        protected string CutString(string value)
        {
            if (value.Length > 20)
            {
                return value.Substring(0, 20) + "...";
            }
            else
                return value;
        }
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index takes effect only after rebinding.
            GridView1.PageIndex = e.NewPageIndex;
            bind();
        }
    }
}
