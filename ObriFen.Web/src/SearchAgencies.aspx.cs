/*
 * Searches two listings from query-string input. typeId 0 queries approved YX_Company rows by
 * company name or kind, and any other typeId queries YX_OrganInfo rows of that numeric type by
 * organization name or contact. Page_Load reads the page number first, because both bind methods
 * pass pageIndexNow to Pager with 15 and a WHERE fragment built from keywords. Each bind fills its
 * own repeater and sets ShowPageText to page links that carry keywords and typeId forward. With no
 * typeId, nothing is bound.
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
using System.Data.SqlClient;


namespace ObriFen.Web
{
    public partial class SearchAgencies : System.Web.UI.Page
    {
        protected string option = "";
        public string _typeId = "4";
        public string _keywords = "";
        public int pageIndexNow = 1; //当前页索引
        public string ShowPageText = ""; //分页文本
        /// <summary>
        /// Column label for the results; it stays 名称 for company searches and is switched to 机构
        /// before BindData_Other runs.
        /// </summary>
        public string JGtype="名称";
        protected void Page_Load(object sender, EventArgs e)
        {
            //分页索引
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    // A value such as 'abc', or one beyond int range, throws here and falls back
                    // to page 1.
                    pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
                }
                catch { pageIndexNow = 1; }
            }
            else { pageIndexNow = 1; }

            if (!string.IsNullOrEmpty(Request["typeId"]))
            {
                // Echoes the submitted keywords back into the search box so the term stays visible
                // with its results.
                keywords.Value = Request["keywords"];
                if (Request["typeId"] == "0")
                {
                    BindData_Com();
                }
                else
                {
                    JGtype = "机构";
                    BindData_Other(Request["typeId"]);
                }
            }
        }
        /// <summary>
        /// 数据绑定 -人才公司
        /// </summary>
        public void BindData_Com()
        {
            string strWhere = "  isPass=1 ";
            if (!string.IsNullOrEmpty(Request["keywords"]))
            {
                // Doubling single quotes keeps the keyword inside the quoted LIKE literal; O'Neil
                // becomes O''Neil.
                string kw = Request["keywords"].Replace("'", "''");
                strWhere += "   and (YX_CompanyName like '%" + kw + "%' or YX_Kind like '%" + kw + "%')";
            }
            try
            {
                // Only isMQ=1 adds the clause; a missing or non-numeric isMQ makes int.Parse
                // throw, and the empty catch leaves the filter as it was.
                if (int.Parse(Request["isMQ"]) == 1)
                    strWhere += " and isMQ=1 ";
            }
            catch { }

            // Any failure in filtering, paging or binding is swallowed, leaving comList unbound
            // and ShowPageText empty.
            try
            {
                strWhere = WebUtility.InputText(strWhere);
                Pager pager = new Pager();
                comList.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Company", "YX_id,YX_CompanyName,YX_Kind,YX_Phone,YX_Post,YX_SendEmail,YX_Des", "YX_id", 15, pageIndexNow, 1, strWhere);
                comList.DataBind();
                // Both values are URL-encoded so a keyword with spaces or & survives as one value
                // when a page link reruns the search.
                ShowPageText = pager.PageText("SearchAgencies.aspx?keywords=" + HttpUtility.UrlEncode(Request["keywords"]) + "&typeId=" + HttpUtility.UrlEncode(Request["typeId"]));
            }
            catch { }
        }

        /// <summary>
        /// 数据绑定 - 职业机构
        /// </summary>
        /// <param name="_type"></param>
        public void BindData_Other(string _type)
        {
            try
            {
                // int.Parse throws on a non-numeric typeId, and the outer catch then leaves
                // hihgList unbound.
                string strWhere = "   YX_Flag=1 and  YX_Type=" + int.Parse(_type);
                if (!string.IsNullOrEmpty(Request["keywords"]))
                {
                    string kw = Request["keywords"].Replace("'", "''");
                    strWhere += "  and ( yx_InterName like '%" + kw + "%' or yx_Interlinkman like '%" + kw + "%')";
                }
                strWhere = WebUtility.InputText(strWhere);
                Pager pager = new Pager();
                hihgList.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_OrganInfo", "YX_ID,yx_Interlinkman,YX_Count,yx_interTel,yx_interEmail,yx_InterName", "YX_ID", 15, pageIndexNow, 1, strWhere);
                hihgList.DataBind();
                ShowPageText = pager.PageText("SearchAgencies.aspx?keywords=" + HttpUtility.UrlEncode(Request["keywords"]) + "&typeId=" + HttpUtility.UrlEncode(Request["typeId"]));
            }
            catch { }
        }

        /// <summary>
        /// 绑定控件 展示或隐藏
        /// </summary>
        /// <param name="repeater1"></param>
        /// <param name="repeater2"></param>
        public void ShowContorl(WebControl repeater1, WebControl repeater2)
        {
            repeater1.Visible = true;
            repeater2.Visible = false;
        }
        /// <summary>
        /// 字符串截取
        /// </summary>
        /// <param name="str"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public string cutStr(string str, int num)
        {
            // Strings no longer than num come back unchanged; longer ones are cut and marked, so
            // cutStr("abcdef", 4) gives "abcd..".
            if (str.Length <= num)
                return str;
            else
                return str.Substring(0, num) + "..";
        }
    }
}
