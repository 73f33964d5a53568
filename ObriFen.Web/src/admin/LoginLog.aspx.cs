/*
 * Admin list of login log rows, read through ConnectionStringLocalTransaction rather than the
 * connection the other admin lists use, 18 rows per page. Rows can be deleted one at a time
 * through an ID query key, or in bulk through the comma-separated ids in valuelist.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    /// <summary>
    /// 登陆监控
    /// </summary>
    public partial class LoginLog : System.Web.UI.Page
    {

        public int pageIndexNow = 1;
        public string ShowPageText = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
                }
                catch
                {
                    pageIndexNow = 1;
                }
            }
            else
            {
                pageIndexNow = 1;
            }
            if (!Page.IsPostBack)
            {
                BindData();
            }
            // This runs after the first-load bind, but DelAction rebinds, so the list shown
            // excludes the deleted row. A non-numeric ID throws from int.Parse outside any try
            // block.
            if (Request.QueryString["ID"]!="" && Request.QueryString["ID"]!=null)
            {
                DelAction(int.Parse(Request.QueryString["ID"]));
            }
        }

        ///<summary>
        ///删除操作
        ///</summary>
        ///<param name="_id">信息编号</param>
        public void DelAction(int _id)
        {
            try
            {                
                // Exceptions from the delete or the rebind are caught and ignored, so the page
                // shows no sign of a failure.
                Velvilix_loginLog ds = new Velvilix_loginLog();
                ds.Delete(_id);
                BindData();
                
            }
            catch
            { }
        }

        ///<summary>
        ///加载数据
        ///</summary>
        public void BindData()
        {
            try
            {
                Pager pages = new Pager();
                jobList.DataSource = pages.PageSelect(SqlHelper.ConnectionStringLocalTransaction, "velvilix_loginlog", "*", "ID", 18, pageIndexNow, 1, "");
                jobList.DataBind();
                ShowPageText = pages.PageText("loginLog.aspx");
            }
            catch
            { }
        }

        public void delBtn_OnClick(object sender, EventArgs e)
        {
            try
            {
                string personid = valuelist.Value;
                // "3,7" deletes row 3 and then row 7, rebinding after each. An empty or
                // non-numeric piece throws in Convert.ToInt32 and ends the loop, so later ids
                // remain and the redirect is skipped.
                string[] str = personid.Split(',');
                foreach (string strValue in str)
                {
                    DelAction(Convert.ToInt32(strValue));
                }
             // Returns to the referring page, which needs a Referer header; without one, the null
             // reference is caught and no redirect happens.
             Response.Redirect(Request.UrlReferrer.ToString()); 
            }
            catch { }
        }

    }
}
