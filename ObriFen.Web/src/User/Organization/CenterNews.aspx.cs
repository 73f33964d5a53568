/*
 * Lists the signed-in user's news items one page at a time and lets the user delete their own
 * items. Page_Load admits only users whose role string contains "|6|". It reads the page number
 * from the query string, runs a delete when action=del is requested, and binds the list on first
 * load. DelData and the first load both end in BindData, which fills the NewsList repeater and the
 * ShowPageText pager markup. Status and ShowTitle turn row values into display text.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.DBUtility;
using ObriFen.Web.controls;

namespace ObriFen.Web.User.Organization
{
    public class CenterNews : PageBase
    {
        protected HtmlForm form1;
        protected allHead allHead1;
        protected left left1;
        protected Repeater NewsList;
        protected allBottom allBottom1;

        /// <summary>
        /// One-based page number; Page_Load sets it before any call to BindData reads it.
        /// </summary>
        public int pageIndexNow = 1;
        /// <summary>
        /// Paging markup built by BindData; it stays empty if binding throws, because the catch
        /// there swallows the error.
        /// </summary>
        public string ShowPageText = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Users whose role string lacks "|6|" are redirected to Admin_Index.aspx.
            if (!userrole.Contains("|6|")) Response.Redirect("Admin_Index.aspx");
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    // A non-numeric or out-of-range value such as page=abc throws here, and the
                    // catch falls back to page 1.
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
            // The delete runs whenever action=del is present, even on a postback. After a
            // successful delete DelData rebinds, and on a first load the bind below then runs a
            // second time.
            if (Request["newsId"] != "" && Request["action"] == "del")
            {
                DelData(Request["newsId"], userid);
            }
            if (!this.Page.IsPostBack)
            {
                BindData(userid);
            }
        }


        public void BindData(string comid)
        {
            try
            {
                ObriFen.DBUtility.Pager p = new ObriFen.DBUtility.Pager();

                // Requests page pageIndexNow at 15 rows per page keyed on YX_ID. Rows are limited
                // to those whose type equals the user's type and whose owner is comid.
                NewsList.DataSource = p.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_News", "*", "YX_ID", 15, pageIndexNow, 1, "  YX_TypeId=" + usertype + " and  YX_UserID=" + comid);
                NewsList.DataBind();
                // Built from the same pager object, after PageSelect; the links target
                // CenterNews.aspx.
                ShowPageText = p.PageText("CenterNews.aspx");
            }
            catch { }
        }

        public void DelData(string newsid, string _com)
        {
            ObriFen.BLL.AddNews ss = new ObriFen.BLL.AddNews();
            try
            {
                // Deletes only when a row with this id belongs to _com. A count of 0, for example
                // another user's news id, returns without deleting or rebinding. The catch
                // swallows any error from the check or the delete.
                if (Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, "select count(*) from YX_News where YX_ID=@id and YX_UserID=@uid", new SqlParameter("@id", newsid), new SqlParameter("@uid", _com))) == 0) return;
                ss.DeleteNews(newsid);
                BindData(_com);
            }
            catch { }
        }

        /// <summary>
        /// 审核、推荐、置顶状态
        /// </summary>
        public string Status(string _val, string _type)
        {
            string _status = "";
            // _type 1, 2 or 3 picks one pair of labels. _val "1" gives the first label of the pair
            // and any other value the second. An unrecognized _type returns an empty string.
            switch (_type)
            {
                case "1":
                    if (_val == "1") { _status = "已审核"; }
                    else
                    { _status = "未审核"; }
                    break;
                case "2":
                    if (_val == "1") { _status = "已推荐"; }
                    else
                    { _status = "未推荐"; }
                    break;

                case "3":
                    if (_val == "1") { _status = "已置顶"; }
                    else
                    { _status = "未置顶"; }

                    break;
            }


            return _status;
        }

        /// <summary>
        /// 截取字符串长度
        /// </summary>
        /// <returns>返回截取长度的字符串</returns>
        public string ShowTitle(string str)
        {
            // Passes a fixed length of 6 to the shared truncation helper.
            return WebUtility.GetLengthAll(str, 6);
        }
    }
}
