/*
 * Lists professional records in a paged grid filtered by the Type query value, and lets rows be
 * deleted. Type "House" selects 1 and "High" selects 0; Page_Load binds on every request, and
 * paging and deleting rebind with the same mapping after their change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.BLL;
using ObriFen.Model;

namespace ObriFen.Web.controls
{
    public partial class ProfessionalMangment : System.Web.UI.UserControl
    {

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            string wm = Request.QueryString["Type"];
            if (wm != null)
            {
                // Any other Type value binds nothing and leaves the grid empty.
                switch (wm)
                {
                    case "House": 
                        Bind(1);
                        break;
                    case "High": 
                        Bind(0);
                        break;
                }
            }
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before rebinding so the grid shows that page.
            GridView1.PageIndex = e.NewPageIndex;
            Bind(Request.QueryString["Type"].ToString() == "House" ? 1 : 0);
        }

        /// <summary>
        /// 删除响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The row's key comes from DataKeys, which hold YX_ID because Bind sets DataKeyNames
            // before binding.
            int rep = new Professional().DeleteProfessional(GridView1.DataKeys[e.RowIndex].Value.ToString());
            if (rep > 0)
            {
                // The grid is reloaded only when the delete reports affected rows.
                Bind(Request.QueryString["Type"].ToString()=="House"?1:0);
            }
        }


        /// <summary>
        /// 绑定数据
        /// </summary>
        protected void Bind(int lx)
        {
            GridView1.DataSource = new Professional().GetAllProfessioanl(lx);
            GridView1.DataKeyNames = new[] { "YX_ID" };
            GridView1.DataBind();
        }


        /// <summary>
        /// 对内容进行截取
        /// </summary>
        /// <param name="ka"></param>
        /// <returns></returns>
        protected string CutString(string ka)
        {
            // Text over 20 characters is cut to its first 20 plus "...": a 25-character name shows
            // as 23 characters.
            if (ka.Length > 20)
            {
                return ka.Substring(0, 20)+"...";
            }
            else
                return ka;
        }


        /// <summary>
        /// 根据id取出名称
        /// </summary>
        /// <param name="schoolId"></param>
        protected string GetNameById(string schoolId)
        {
            // Looks the name up through WebUtility.GetNameById.
            return WebUtility.GetNameById(schoolId);
        }

    }
}
