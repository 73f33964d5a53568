/*
 * Admin list of news rows with paging, a type filter, keyword search, single delete and batch
 * actions. Page_Load reads the page number and handles a delete request before binding. BindData
 * turns the type and condition query values into a WHERE clause for Pager.PageSelect on YX_News.
 * btnSearch_Click writes the search into the condition query value and redirects, and on the next
 * request BuildCondition parses it again, accepting only a field that is listed in ddlType.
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
using ObriFen.Model;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class ComNews_Manage : System.Web.UI.Page
    {
        #region int pageIndexNow = 1;//当前页
         public int pageIndexNow = 1;
         #endregion 
         #region string ShowPageText = "";//显示的分页
         public string ShowPageText = "";
        #endregion 
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");

            }
            if (Request.QueryString["page"] != null)
            {
                // A non-numeric page value falls back to page 1.
                try { pageIndexNow = Convert.ToInt32(Request.QueryString["page"]); }
                catch { pageIndexNow = 1; }
            }
            else { pageIndexNow = 1; }
            // A delete is handled on any load, postbacks included, while the query string carries
            // action=del. DelData rebinds by itself, so a delete on first load binds twice.
            if (Request["newsId"] != "" && Request["action"] =="del")
            {
                DelData(Request["newsId"]);//删除
            }
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
            OtherData1.Url = Request.Url.AbsolutePath;
            OtherData1.Type = "|6|";

        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindData()
        {
            string strWhere = " 1=1 ";
            try
            {
                // type=3 replaces the default with " YX_TypeId=3". A non-numeric type throws, and
                // the catch keeps " 1=1 ".
                if (!string.IsNullOrEmpty(Request.QueryString["type"])) strWhere = " YX_TypeId=" + int.Parse(Request.QueryString["type"]);
            }
            catch { }
            if (!string.IsNullOrEmpty(Request.QueryString["condition"]))
            {
                string condition = BuildCondition(Request.QueryString["condition"]);
                if (condition != null)
                {
                    // For example, type 3 plus the condition "F like '%abc%'" gives " YX_TypeId=3
                    // and F like '%abc%'".
                    strWhere += " and " + condition;
                }
            }
 
            try
            {
                Pager mypage = new Pager();
                NewsList.DataSource = mypage.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_News", "*", "YX_ID", 15, pageIndexNow, 1, strWhere);
                NewsList.DataBind();
                // The pager links carry type and the encoded condition, so the filter survives
                // page changes.
                ShowPageText = mypage.PageText("ComNews_Manage.aspx?type=" + Request.QueryString["type"] + "&condition=" + Server.UrlEncode(Request.QueryString["condition"]));
            }
            catch { }
        }
        /// <summary>
        /// 解析搜索条件（字段 like '%关键字%'），字段须为下拉框中的选项
        /// </summary>
        private string BuildCondition(string condition)
        {
            const string marker = " like '%";
            int pos = condition.IndexOf(marker, StringComparison.Ordinal);
            // A pos of 0 means there is no field name before the marker.
            if (pos <= 0 || !condition.EndsWith("%'", StringComparison.Ordinal)) return null;
            string field = condition.Substring(0, pos);
            if (ddlType.Items.FindByValue(field) == null) return null;
            int start = pos + marker.Length;
            // For "F like '%abc%'": pos is 1, start is 9, the length is 14, len is 3 and key is
            // "abc". For "F like '%'", len is -1 and the condition is rejected.
            int len = condition.Length - 2 - start;
            if (len < 0) return null;
            // Undoubling and then doubling leaves one doubled quote per original quote, so
            // "O''Brien" and "O'Brien" both come out as "O''Brien".
            string key = condition.Substring(start, len).Replace("''", "'");
            return field + marker + key.Replace("'", "''") + "%'";
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void DelData(string newsid)
        {
            AddNews bll = new AddNews();
            bll.DeleteNews(newsid);
            this.BindData();
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status(string _val,string _type)
        {
            string _msg = "";

            switch (_type)
            {
                case "1":
                    // _type "1", "2" and "3" select the text pair for the review, recommend and
                    // top flags, and _val "1" means set. Any other _type returns an empty string.
                    _msg = _val == "1" ? "已审核" : "未审核";
                    break;
                case "2":
                    _msg = _val == "1" ? "已推荐" : "未推荐";
                    break;
                case "3":
                    _msg = _val == "1" ? "已置顶" : "未置顶";
                    break;
            }
            return _msg;
        }

        /// <summary>
        /// 截取标题
        /// </summary>
        /// <param name="str">截取的字符串</param>
        public string ShowTitle(string str)
        {
            return WebUtility.GetLengthAll(str, 6) + "..";
        }

        //批量操作
        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {

            BatchOperation.Operation(valuelist, sender, "YX_News");
            // Redirecting to the same URL reloads the list with a GET.
            Response.Redirect(Request.Url.ToString());
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string condition ="";
            if (!string.IsNullOrEmpty(txtKey.Text))
            {
                 // Quotes in the key are doubled here, and BuildCondition normalizes them again on
                 // the next request.
                 condition = "&condition=" + Server.UrlEncode(ddlType.Text + " like '%" + txtKey.Text.Replace("'", "''") + "%'");
            }
           
            Response.Redirect("ComNews_Manage.aspx?type=" + Request.QueryString["type"] + condition);
        }
    }
}
