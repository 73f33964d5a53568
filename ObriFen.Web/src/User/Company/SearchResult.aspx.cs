/*
 * Searches resumes for companies. On first load, Page_Load turns each request filter into an SQL
 * fragment starting with "and". SearchBindData adds a prefix to that text, pages the YX_Jianli
 * table 15 rows at a time through Pager, and builds navigation links that repeat every filter.
 * ShowSex, ShowAdrr and ShowJobUserName format the sex, the area names and a link to a resume.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
 
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.DBUtility;

namespace ObriFen.Web.User.Company
{
    public partial class SearchResult : System.Web.UI.Page
    {
        /// <summary>
        /// Taken from the "page" query value; it stays 1 when the value is missing and resets to 1
        /// when it is not numeric.
        /// </summary>
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        /// <summary>
        /// Collects the filter clauses, each beginning with "  and  ", in the order they are tested
        /// below.
        /// </summary>
        public string str = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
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

                // A missing value is null, not "", so it passes this test. SqlText then returns
                // null, which concatenates as empty, and the clause becomes like '%%', matching
                // every non-null value.
                if (Request["keywords"] != "")
                {
                    str = str + "  and  ( YX_PingJia like '%" + SqlText(Request["keywords"]) + "%' or  YX_ZhuanYeMiaoShu like '%" + SqlText(Request["keywords"]) + "%' or  YX_GongZuoJingLi like '%" + SqlText(Request["keywords"]) + "%' )";
                }

                if (Request["uname"] != "")
                {
                    str = str + "  and  YX_Name  like '%" + SqlText(Request["uname"]) + "%'";
                }

                int sexValue;
                // "3" skips the sex filter. The value must parse as an integer and is inserted
                // unquoted as a number.
                if (Request["sex"] != "" && Request["sex"] != "3" && int.TryParse(Request["sex"], out sexValue))
                {
                    str = str + "  and  YX_Sex =" + sexValue + "";
                }
                if (!string.IsNullOrEmpty(Request["xueli"]) && Request["xueli"] != "0" )
                {
                    str = str + "  and  YX_XueLi ='" + SqlText(Request["xueli"]) + "'";
                }

                if (Request["prov"] != "" && Request["prov"] != "0")
                {
                    // The province is matched anywhere in the address. The city is matched after a
                    // '-', in the same province-city form that ShowAdrr splits: city "5" gives
                    // like '%-5%'.
                    str = str + "  and  YX_NowAddress like '%" + SqlText(Request["prov"]) + "%'";
                }

                if (Request["city"] != "" && Request["city"] != "0")
                {
                    str = str + "  and  YX_NowAddress like '%-" + SqlText(Request["city"]) + "%'";
                }

                if (Request["status"] != "" && Request["status"] != "0")
                {
                    str = str + "  and  YX_QiuZhiZhuangTai = '" + SqlText(Request["status"]) + "'";
                }

                if (Request["xingzhi"] != "" && Request["xingzhi"] != "0")
                {
                    str = str + "  and  YX_GongZuoXingZhi = '" + SqlText(Request["xingzhi"]) + "'";
                }

                if (Request["tradeClass"] != "" && Request["tradeClass"] != "0" )
                {
                    // Both trade levels are matched against the same column, so a row must contain
                    // both values.
                    str = str + "  and  YX_GongZuohangye like '%" + SqlText(Request["tradeClass"]) + "%'";
                }

                if (Request["tradeClassSec"] != "" && Request["tradeClassSec"] != "0" )
                {
                    str = str + "  and  YX_GongZuohangye like '%" + SqlText(Request["tradeClassSec"]) + "%'";
                }


                if (Request["prov1"] != "" && Request["prov1"] != "0")
                {
                    str = str + "  and  YX_GongZuoDiQu like '%" + SqlText(Request["prov1"]) + "%'";
                }

                if (Request["city1"] != "" && Request["city1"] != "0")
                {
                    str = str + "  and  YX_GongZuoDiQu like '%-" + SqlText(Request["city1"]) + "%'";
                }
                if (Request["yuexin"] != "" && Request["yuexin"] != "0")
                {
                    str = str + "  and  YX_YueXing ='" + SqlText(Request["yuexin"]) + "'";
                }

                int workValue;
                // Unlike most filters, "0" is not skipped here, so workjy=0 filters on zero years.
                // Non-numeric values are ignored.
                if (Request["workjy"] != "" && int.TryParse(Request["workjy"], out workValue))
                {
                    str = str + "  and  YX_GongZuoAge =" + workValue + "";
                }

                if (Request["zyname"] != "")
                {
                    str = str + "  and  YX_ZhuanYeName ='" + SqlText(Request["zyname"]) + "'";
                }
                if (Request["yynl"] != ""&& Request["yynl"] != "0" )
                {
                    str = str + "  and  YX_YuYan1 ='" + SqlText(Request["yynl"]) + "'";
                }
                if (Request["zwstatus"] != "" && Request["zwstatus"] != "0")
                {
                    str = str + "  and  YX_DengJi1 ='" + SqlText(Request["zwstatus"]) + "'";
                }

                SearchBindData(str);
            }
        }

        /// <summary>
        /// Doubles every single quote, the SQL escape for a quote inside a string literal; null
        /// passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void SearchBindData(string _str)
        {
            String _strWhere;
            // With no clauses the filter is "1=1". Otherwise the clauses follow "YX_ID<>0": "  and
            // YX_Sex =1" becomes "YX_ID<>0  and  YX_Sex =1".
            _strWhere = "1=1";
            if (!string.IsNullOrEmpty(_str))
            {
                _strWhere = "YX_ID<>0" + _str;
            }
            try
            {
                // Pages the YX_Jianli table with all columns, YX_ID as the key, 15 rows per page,
                // the current page index and order type 1.
                Pager page = new Pager();
                //获取搜索出来的简历列表
                jobList.DataSource = page.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Jianli", "*", "YX_ID", 15, pageIndexNow, 1, _strWhere);
                jobList.DataBind();

                // Rebuilds the query string with every filter URL-encoded, so the page links
                // repeat the same search; a missing value encodes as empty.
                string str = ("keywords=" + HttpUtility.UrlEncode(Request["keywords"]) + "&uname=" + HttpUtility.UrlEncode(Request["uname"]) + "&sex=" + HttpUtility.UrlEncode(Request["sex"]) + "&xueli=" + HttpUtility.UrlEncode(Request["xueli"]) + "&prov=" + HttpUtility.UrlEncode(Request["prov"]) + "&city=" + HttpUtility.UrlEncode(Request["city"]) + "&status=" + HttpUtility.UrlEncode(Request["status"]) + "&xingzhi=" + HttpUtility.UrlEncode(Request["xingzhi"]) + "&tradeClass=" + HttpUtility.UrlEncode(Request["tradeClass"]) + "&tradeClassSec=" + HttpUtility.UrlEncode(Request["tradeClassSec"]) + "&prov1=" + HttpUtility.UrlEncode(Request["prov1"]) + "&city1=" + HttpUtility.UrlEncode(Request["city1"]) + "&yuexin=" + HttpUtility.UrlEncode(Request["yuexin"]) + "&workjy=" + HttpUtility.UrlEncode(Request["workjy"]) + "&zyname=" + HttpUtility.UrlEncode(Request["zyname"]) + "&yynl=" + HttpUtility.UrlEncode(Request["yynl"])+"&zwstatus="+HttpUtility.UrlEncode(Request["zwstatus"])+""); 
                // Any exception in binding or paging is swallowed, which leaves the list unbound
                // and ShowPageText empty.
                ShowPageText = page.PageText("SearchResult.aspx?" + str + "");
            }
            catch { }
        }

        /// <summary>
        /// 转换性别
        /// </summary>
        /// <param name="_sex"></param>
        /// <returns></returns>
        public string ShowSex(string _sex)
        {
            string str = "";
            // Only "1" gives the male label; any other value, including empty, gives the female
            // label.
            if (_sex == "1")
            {
                str = "男";
            }
            else
            {
                str = "女";
            }
            return str;
        }

        /// <summary>
        /// 省市地区名称转换
        /// </summary>
        /// <param name="_addr"></param>
        /// <returns></returns>
        public string ShowAdrr(string _addr)
        {
            string str = "";
            // Needs at least two '-' parts: the first is looked up as a province and the second as
            // a city. With fewer parts, or if a lookup throws, the result is empty.
            if (_addr.Split('-').Length >= 2)
            {
                ObriFen.BLL.Area area = new ObriFen.BLL.Area();
                try
                {
                    str = area.ShowAreaName(_addr.Split('-')[0], "prov") + "-" + area.ShowAreaName(_addr.Split('-')[1], "city");
                }
                catch { }
            }
            return str;
        }

        /// <summary>
        /// 显示个人简历名称与其后的连接
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_name"></param>
        /// <param name="_uname"></param>
        /// <returns></returns>
        public string ShowJobUserName(string _id,string _name,string _uname)
        {
            string uid="";
            string str = "";
            try
            {
                SqlDataReader rd = null;
                // Looks up the account id by user name with a parameter; a null name is sent as
                // DBNull.
                rd = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select YX_ID from YX_Region where YX_UserName=@UserName", new SqlParameter[] { new SqlParameter("@UserName", (object)_uname ?? DBNull.Value) });
                    // If several accounts match, the last row sets the link; with no match the
                    // result is empty and no link is shown. The display name is HTML-encoded.
                    while (rd.Read())
                    {
                       uid= rd[0].ToString();
                        str = "<a href='ViewSeachJL.aspx?JL_ID=" + _id + "&uid=" + uid + "&id=0&flag=User' target='_blank'>" + HttpUtility.HtmlEncode(_name) + "</a>";
                    }
                rd.Close();
            }
            catch
            {
            }
            return str;
        }
}
}
