/*
 * Lists rows of Velvilix_Article that have stateNow=1, fifteen per page, optionally narrowed by a
 * numeric classID from hrSearch and by a keyword matched against title and keyWord. Page_Load
 * reads the page number into pageIndexNow and then calls BindData_News. BindData_News builds the
 * condition text, gets that page of rows from Pager and binds them to NewsList. It also stores
 * Pager's paging text in ShowPageText, and the links in that text carry both filters so later
 * pages keep them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.DBUtility;
using ObriFen.BLL;

namespace ObriFen.Web
{
    public class HrSearch : System.Web.UI.Page
    {
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        protected ObriFen.Web.controls.WebHead allHead1;
        protected System.Web.UI.HtmlControls.HtmlInputText keyword;
        protected System.Web.UI.WebControls.Repeater NewsList;
        protected ObriFen.Web.controls.allBottom allBottom1;

        protected void Page_Load(object sender, EventArgs e)
        {

            if (Request.QueryString["page"] != null)
            {
                try
                {
                    // A non-numeric page value, or one too large for int, makes Convert throw, and
                    // the catch falls back to page 1.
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

            BindData_News();
        }

        #region 文章


        /// <summary>
        /// 显示文章
        /// </summary>
        public void BindData_News()
        {
            try
            {
                //条件
                string condition = "  stateNow=1 ";
                // int.Parse throws on a non-numeric hrSearch. The surrounding catch swallows it,
                // so NewsList is not bound and ShowPageText stays empty.
                if (!string.IsNullOrEmpty(Request["hrSearch"]))
                {
                    condition = condition + " and classID=" + int.Parse(Request["hrSearch"]);
                }
                if (!string.IsNullOrEmpty(Request["keyword"]))
                {
                    condition = condition + " and (title like '%" + WebUtility.InputText(Request["keyword"]) + "%' or keyWord like '%" + WebUtility.InputText(Request["keyword"]) + "%')";
                }
                condition = WebUtility.InputText(condition);



                Pager p = new Pager();
                NewsList.DataSource = p.PageSelect(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, "Velvilix_Article", "articleID,title,copyFrom,articleInstr,keyWord,updateTime", "articleID", 15, pageIndexNow, 1, condition);
                NewsList.DataBind();
                // Server.UrlEncode of an absent parameter gives nothing, so the paging links carry
                // empty keyword= and hrSearch= values when a filter is unused.
                ShowPageText = p.PageText("hrsearch.aspx?keyword=" + Server.UrlEncode(Request["keyword"]) + "&hrSearch=" + Server.UrlEncode(Request["hrSearch"]));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 截字
        /// </summary>
        public string cutStr(string str, int num)
        {
            // Strings longer than num are cut to num characters plus two dots, so cutStr("abcdef",
            // 4) gives "abcd..". A null str throws.
            if (str.Length > num)
            {
                return str.Substring(0, num) + "..";
            }
            else
                return str;
        }




        #endregion
    }
}
