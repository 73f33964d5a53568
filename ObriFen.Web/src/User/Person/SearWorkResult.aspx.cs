/*
 * Lists job postings that match search filters from the request, ten per page. Page_Load reads the
 * page number and each filter, turns every filter not left at its "any" value into a condition,
 * and appends it to a WHERE clause. It then hands the clause to BindData, which loads the current
 * page of table YX_Job into Repeater1 and builds ShowPageText links that carry the same filters.
 * The other public methods turn stored codes into display text or links.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ObriFen.Web.User.Person
{
    public partial class SearWorkResult : System.Web.UI.Page
    {
        public string strWhere = "";
        //当前页
        public int pageIndexNow = 1;

        //显示
        public string ShowPageText = "";


        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing page number, or one that fails to convert, falls back to 1; "?page=3"
            // shows the third page.
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    this.pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
                }
                catch
                {
                    this.pageIndexNow = 1;
                }

            }
            else
            {
                this.pageIndexNow = 1;
            }

            
            string strProv = Request["prov"];
            string strCity = Request["city"];
            // The address is matched as "province,city" codes: prov "11" and city "1101" give
            // "11,1101", the same form ShowAdrr splits apart.
            string add = strProv + ',' + strCity;
            // A missing value converts to 0, and a non-numeric one throws and is swallowed, so
            // both mean no trade filter.
            int tradeClass = 0; try { tradeClass = Convert.ToInt32(Request["tradeClass"]); }  catch{ }
            int tradeClassSec = 0; try { tradeClassSec = Convert.ToInt32(Request["tradeClassSec"]); }  catch{ }
            string ddlExp = Request["ddlExp"].ToString();
            string ddlEduExp = Request["ddlEduExp"];
            string ddlLevel = Request["ddlLevel"];
            string txtKey = Request["TextBox1"];
            string rl = Request["rl"];
            // The always-true YX_ID<>0 start lets every later condition be appended the same way
            // with " and ...".
            string strWhere = " YX_ID<>0";
            //是否为空  
            if (strProv != "0" && strProv !="")
            {
                strWhere = strWhere + " and YX_Address='" + SqlSafe(add) + "' ";
            }
            if (tradeClass != 0)
            {
                strWhere = strWhere + " and YX_Trade=" + tradeClass + " ";
            }
            if (tradeClassSec != 0)
            {
                strWhere = strWhere + " and YX_TradeSec=" + tradeClassSec;
            }
            // "255" is the any-experience code, the same one YX_Experience shows as 不限; any other
            // value must be numeric.
            if (ddlExp !="255" )
            {
                strWhere = strWhere + " and YX_Experience=" + Convert.ToInt32(ddlExp);
            }
            // "0" means any education level, matching how Xueli displays it.
            if (ddlEduExp != "0")
            {
                strWhere = strWhere + " and YX_Schoolage='" + SqlSafe(ddlEduExp) + "'";
            }
            if (ddlLevel != "不限")
            {
                strWhere = strWhere + " and YX_LanguageNL='" + SqlSafe(ddlLevel) + "'";
            }
            // The keyword matches anywhere in the job name through LIKE '%...%'.
            if (!string.IsNullOrEmpty(txtKey))
            {
                strWhere = strWhere + " and YX_JobName like '%" + SqlSafe(txtKey) + "%'";
            }

            // Unlike the filters above, the kind condition is applied every time.
            strWhere = strWhere + " and YX_Kind='" + SqlSafe(rl) + "'";
            
            BindData(strWhere);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlSafe(string value)
        {
            // Doubling each single quote keeps the value inside the quoted SQL literal, so O'Neil
            // becomes O''Neil; null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 求职查询数据
        /// </summary>
        /// <param name="Where">赋值的where子句</param>
        public void BindData(string Where)
        {
            try
            {
                DBUtility.Pager pj = new DBUtility.Pager();//分页类
                // Requests page pageIndexNow of YX_Job with all columns, YX_ID passed as the key
                // column, 10 rows per page and the built WHERE clause.
                this.Repeater1.DataSource = pj.PageSelect(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, "YX_Job", "*", "YX_ID", 10, pageIndexNow, 1, Where);
                this.Repeater1.DataBind();
                // Each filter is URL-encoded again from the raw request so every pager link
                // repeats the same search; if anything in this block throws, the error is
                // swallowed and the repeater stays unbound with ShowPageText empty.
                ShowPageText = pj.PageText("SearWorkResult.aspx?prov=" + HttpUtility.UrlEncode(Request["prov"]) + "&city=" + HttpUtility.UrlEncode(Request["city"]) + "&tradeClass=" + HttpUtility.UrlEncode(Request["tradeClass"]) + "&tradeClassSec=" + HttpUtility.UrlEncode(Request["tradeClassSec"]) + "&ddlExp=" + HttpUtility.UrlEncode(Request["ddlExp"]) + "&ddlEduExp=" + HttpUtility.UrlEncode(Request["ddlEduExp"]) + "&ddlLevel=" + HttpUtility.UrlEncode(Request["ddlLevel"]) + "&TextBox1=" + HttpUtility.UrlEncode(Request["TextBox1"]) + "&rl=" + HttpUtility.UrlEncode(Request["rl"]));
            }
            catch
            { }
        }


        /// <summary>
        /// 工作经验
        /// </summary>
        /// <param name="YX_Experience"></param>
        /// <returns></returns>
        public string YX_Experience(string YX_Experience)
        {
            string _Experience = "";
            // Each code is tested on its own; a code not listed here, such as "2" or "5", returns
            // an empty string.
            if (YX_Experience == "255")
            {
                _Experience = "不限";
            }
            if (YX_Experience == "0")
            {
                _Experience = "一年以下";
            }
            if (YX_Experience == "1")
            {
                _Experience = "1-2年";
            }
            if (YX_Experience == "4")
            {
                _Experience = "3-5年";
            }

            if (YX_Experience == "6")
            {
                _Experience = "6-7年";
            }
            if (YX_Experience == "8")
            {
                _Experience = "8-10年及以上";
            }
           

            return _Experience.ToString();

        }

        /// <summary>
        /// 学历
        /// </summary>
        /// <param name="ddlEduExp"></param>
        /// <returns></returns>

        public string Xueli(string ddlEduExp)
        {
            String strSchoolage = "";
            // "0" becomes 不限; any other value is already display text and is returned unchanged.
            if (ddlEduExp == "0")
            {
                strSchoolage = "不限";
            }
            else
            {
                strSchoolage = ddlEduExp;
            }

            return strSchoolage;
        }

        public string YX_CompanyID(string YX_CompanyID)
        {
            BLL.Enterprise com = new BLL.Enterprise();
            Model.YX_Company cid = new Model.YX_Company();
            try
            {
               // If the lookup throws, the name is read from an empty YX_Company object instead.
               cid = com.EnterpriseInfo_Select(YX_CompanyID);
            }
            catch
            { }
              
            return cid.Name;
        }

        /// <summary>
        /// 调用地区输出
        /// </summary>
        /// <param name="_addr"></param>
        /// <returns></returns>

        public string ShowAdrr(string _addr)
        {
            string addr = "";
            // "11,1101" looks up province "11" and city "1101" and joins their names with "-"; a
            // value without a comma, or a failed lookup, returns "".
            if (_addr.Split(',').Length >= 2)
            {
                //通过存储过程读取出省份和城市
                BLL.Area area = new BLL.Area();
                try
                {
                    addr = area.ShowAreaName(_addr.Split(',')[0], "prov") + "-" + area.ShowAreaName(_addr.Split(',')[1], "city");
                }
                catch
                { }
            }
            return addr;
        }



        /// <summary>
        /// 邀请职位/查看明细
        /// </summary>
        /// <param name="value"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        protected string Interview(object value, object id)
        {
            string show = "";
            // A value of 0 gives a quick-apply link with the id as VanID; any other value gives a
            // link that opens the job view in a new window.
            if (Convert.ToInt32(value) == 0)
            {
                
                show = "<a href=\"AddShengQing.aspx?VanID=" + id + "\">快速申请</a>";
            }
            else
            {
                show = "<a href=\"JobView.aspx?jobID=" + id + "\" target=\"_blank\">查看信息</a>";
            }
            return show;
        }
    }
}
