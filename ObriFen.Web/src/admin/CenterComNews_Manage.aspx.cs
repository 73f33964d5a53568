/*
 * Admin list of news rows with YX_TypeId 1. Page_Load checks the admin session, resolves the page
 * number, performs a delete when the query asks for one, and binds the Repeater on a first load.
 * pageIndexNow and ShowPageText carry the page number and the pager markup from BindData to the
 * page template, and Status and ShowTitle format fields for that template.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.DBUtility;
using ObriFen.Common;
using System.Data.SqlClient;

namespace ObriFen.Web.admin
{
    public partial class CenterComNews_Manage : System.Web.UI.Page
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
                    // A non-numeric value such as page=abc throws here and falls back to page 1.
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
            // A delete is a plain GET carrying action=del and newsId. DelData rebinds afterwards,
            // so the list shown already excludes the removed row.
            if (Request["newsId"] != "" && Request["action"] == "del")
            {
                DelData(Request["newsId"]);
            }
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }

        ///<summary>
        ///加载数据
        ///</summary>
        public void BindData()
        {
            try
            {
                Pager pages = new Pager();
                // Pager fetches 15 rows for pageIndexNow, with YX_ID as the key column and
                // YX_TypeId=1 as the filter. Any error leaves the Repeater unbound and
                // ShowPageText empty.
                NewsList.DataSource = pages.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_News", "*", "YX_ID", 15, pageIndexNow, 1, "  YX_TypeId=1 ");
                NewsList.DataBind();
                ShowPageText = pages.PageText("CenterComNews_Manage.aspx");
            }
            catch
            { }
        }

        ///<summary>
        ///删除操作
        ///</summary>
        ///<param name="newsid">新闻编号</param>
        public void DelData(string newsid)
        {
            AddNews addnews = new AddNews();
            addnews.DeleteNews(newsid);
            BindData();
        }

        ///<summary>
        ///转换新闻状态
        ///</summary>
        ///<param name="_val">状态值</param>
        ///<param name="_type">状态类型</param>
        public string Status(string _val, string _type)
        {
            string status = "";
            // _type chooses the pair of labels, and a _val of "1" picks the first label while any
            // other value picks the second. A _type outside "1" to "3" returns an empty string.
            switch (_type)
            {
                case "1":
                    if (_val == "1")
                        status = "已审核";
                    else
                        status = "未审核";
                    break;
                case "2":
                    if (_val == "1")
                        status = "已推荐";
                    else
                        status = "未推荐";
                    break;
                case "3":
                    if (_val == "1")
                        status = "已置顶";
                    else
                        status = "未置顶";
                    break;
            }
            return status;
        }

        /// <summary>
        /// 获得新闻标题
        /// </summary>
        /// <param name="str">标题</param>
        /// <returns></returns>
        public string ShowTitle(string str)
        {
            // Passes 6 to WebUtility.GetLengthAll; unlike Com_New.ShowTitle, nothing is appended.
            return WebUtility.GetLengthAll(str, 6);
        }
    }
}
