/*
 * Admin list of YX_News rows with YX_TypeId 3, shown 15 per page through Pager, with a delete
 * action read from the query string. Page_Load reads the page number and carries out any requested
 * delete before the first-request bind. Status and ShowTitle format values for display.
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
using ObriFen.DBUtility;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class SXComNews_Manage : System.Web.UI.Page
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
                // A non-numeric page value makes Convert.ToInt32 throw; a missing one falls back
                // to page 1.
                pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
            }
            else
            {
                pageIndexNow = 1;
            }

            //说明:按钮操作要放在BindData方法前，否则分页不能正确执行
            if (Request["newsId"] != "" && Request["action"] == "del")
            {
                DelData(Request["newsId"]);
            }

            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }


       

      


        public void BindData()
        {
            Pager pager = new Pager();
            // Arguments are the connection string, table, field list, key column, page size 15,
            // current page, 1, and the row filter for news type 3.
            NewsList.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_News", "*", "YX_ID", 15, pageIndexNow, 1, "  YX_TypeId=3 ");
            NewsList.DataBind();
            ShowPageText = pager.PageText("SXComNews_Manage.aspx");
        }


        public void DelData(string newsid)
        {
            AddNews newsBll = new AddNews();
            newsBll.DeleteNews(newsid);
            BindData();
        }
        /// <summary>
        /// Maps a 0/1 flag to a label by kind: _type "1" is review, "2" recommendation and "3"
        /// pinning. Status("1","3") returns "已置顶", any _val other than "1" gives the negative
        /// label, and an unknown _type returns "".
        /// </summary>
        public string Status(string _val, string _type)
        {
            string re = "";
            switch (_type)
            {
                case "1":
                    re = _val == "1" ? "已审核" : "未审核";
                    break;
                case "2":
                    re = _val == "1" ? "已推荐" : "未推荐";
                    break;
                case "3":
                    re = _val == "1" ? "已置顶" : "未置顶";
                    break;
            }
            return re;
        }

        public string ShowTitle(string str)
        {
            return WebUtility.GetLengthAll(str, 6);
        }
    }
}
