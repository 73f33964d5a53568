/*
 * Lists YX_Notice rows in pages of 20 for a signed-in admin, and deletes one row by ID when the
 * request has action=del. Page_Load checks Session["admin"] and redirects to Default.aspx when it
 * is missing; a delete then rebinds through BindData. BindData fills the notice control and
 * ShowPageText, whose paging links point back to Notice_Manage.aspx.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public partial class Notice_Manage : System.Web.UI.Page
    {
        /// <summary>
        /// Page number taken from the page query value; it stays 1 when that value is absent or not
        /// an integer.
        /// </summary>
        public int pageIndexNow = 1;
        public string ShowPageText = "";
            
        protected void Page_Load(object sender, EventArgs e)
        {
           
            // This delete check sits outside the IsPostBack test, so it runs on postbacks as well
            // as first loads.
            if (Request["noticeId"] != "" && Request["action"] == "del")
            {
                if (Session["admin"] == null)
                {
                    alert.RedirectUrl("Default.aspx");
                }
                else
                {
                    DelBind();
                }
            }

            if (!IsPostBack)
            {
                if (Session["admin"] == null)
                {
                    alert.RedirectUrl("Default.aspx");
                }
                else
                {
                    BindData();
                }
            }
        }
        #region 绑定数据
        public void BindData()
        {
            if (Request.QueryString["page"] != null)
            {
                try { pageIndexNow = Convert.ToInt32(Request.QueryString["page"]); }
                catch { pageIndexNow = 1; }
            }
            Pager p = new Pager();
            notice.DataSource = p.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Notice", "*", "YX_ID", 20, pageIndexNow, 1, "");
            notice.DataBind();
            ShowPageText = p.PageText("Notice_Manage.aspx");

        }
        #endregion

        #region 删除数据
        public void DelBind()
        {
           // The ID is passed as a SQL parameter, not joined into the command text.
           SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Notice where YX_ID=@noticeId", new SqlParameter[] { new SqlParameter("@noticeId", Request["noticeId"]) });
           BindData();
        }
        #endregion

        #region 字符截取
        public string CutString(string str)
        {
            // The "..." suffix is added to every result, whatever the length of str.
            return WebUtility.GetLengthAll(str, 22) + "...";
        }
        #endregion


       
    }
}
