/*
 * Searches YX_Jianli rows 20 per page, using filters taken from the request. Page_Load extends the
 * base condition in Where with province and city, trade, occupation and age-in-days filters.
 * BindData then runs the paged query and builds page links that repeat the request's parameters,
 * so the filters survive paging. Missing filters count as "0", meaning no filter.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace ObriFen.Web.User
{
    public partial class SearchCompany : System.Web.UI.Page
    {
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        /// <summary>
        /// Every search starts from this base condition; each filter is appended with a leading
        /// "and".
        /// </summary>
        public string Where = " YX_IsHiShouZhan=0 and YX_IsShiYong=1 ";

        protected void Page_Load(object sender, EventArgs e)
        {
           
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    // A non-numeric page falls back to 1.
                    this.pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
                }
                catch { this.pageIndexNow = 1; }
            }
            else
            {
                this.pageIndexNow = 1;
            }
            try
            {
                //省============
                string prov = Request["prov"];
                if (string.IsNullOrEmpty(prov)) { prov = "0"; }
                //市============
                string city = Request["city"];
                if (string.IsNullOrEmpty(city)) { city = "0"; }
                // Builds the "province-city" code: prov=3 and city=12 give "3-12". int.Parse
                // throws for non-numbers, and the catch below shows that as an alert.
                string cityId = int.Parse(prov) + "-" + int.Parse(city);
                //行业============
                string tradeClass = Request["tradeClass"];
                if (string.IsNullOrEmpty(tradeClass)) { tradeClass = "0"; }
                //职业============
                string tradeClassSec = Request["tradeClassSec"];
                if (string.IsNullOrEmpty(tradeClassSec)) { tradeClassSec = "0"; }
                //时间
                string shijian = Request["shijian"];
                if (string.IsNullOrEmpty(shijian)) { shijian = "0"; }

                // With both set, the city must match exactly. With only the province set, a
                // pattern such as "3-%" matches every city of that province. A city without a
                // province is ignored.
                if (int.Parse(prov) != 0 && int.Parse(city) != 0)
                {
                    this.Where = this.Where + " and YX_ChengShi='" + cityId + "' ";
                }
                else if (int.Parse(prov) != 0 && int.Parse(city) == 0)
                {
                    this.Where = this.Where + "and YX_ChengShi like '" + prov + "-%'";
                }

                if (tradeClass != "0")
                {
                    this.Where = this.Where + " and YX_GongZuohangye=" + int.Parse(tradeClass) + " ";
                }
                if (tradeClassSec != "0")
                {
                    this.Where = this.Where + " and YX_GongZuoZhiYe=" + int.Parse(tradeClassSec) + "";
                }

                if (shijian != "0")
                {
                    // With shijian=7, only rows whose AddDate is at most 7 calendar days before
                    // today are kept.
                    this.Where = this.Where + " and DATEDIFF(day,AddDate,getdate())<=" + int.Parse(shijian);
                }

                BindData(this.Where);
               
            }
            catch (Exception ex)
            {
                ObriFen.Common.alert.show("温馨提示：" + ex.ToString());
            }
        }

        public void BindData(string Where)
        {
            try
            {
                ObriFen.DBUtility.Pager pager = new ObriFen.DBUtility.Pager();
                // The whole condition passes through InputText before it is used.
                Where = ObriFen.DBUtility.WebUtility.InputText(Where);
                DataSet ds = pager.PageSelect(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, "YX_Jianli", "*", "YX_ID", 20, pageIndexNow, 1, Where);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Repeater1.DataSource = ds;
                    Repeater1.DataBind();
                    // Parameters such as KeyWords and ddlExp are carried into the links even
                    // though Page_Load does not read them.
                    ShowPageText = pager.PageText("SearchCompany.aspx?KeyWords=" + HttpUtility.UrlEncode(Request["KeyWords"]) + "&prov=" + HttpUtility.UrlEncode(Request["prov"]) + "&city=" + HttpUtility.UrlEncode(Request["city"]) + "&tradeClass=" + HttpUtility.UrlEncode(Request["tradeClass"]) +
"&tradeClassSec=" + HttpUtility.UrlEncode(Request["tradeClassSec"]) + "&ddlExp=" + HttpUtility.UrlEncode(Request["ddlExp"]) + "&ddlEduExp=" + HttpUtility.UrlEncode(Request["ddlEduExp"]) + "&ddlLevel=" + HttpUtility.UrlEncode(Request["ddlLevel"]) + "&TextBox1=" + HttpUtility.UrlEncode(Request["TextBox1"]) + "&rl=" + HttpUtility.UrlEncode(Request["rl"]));

                }
                else
                {
                    ShowPageText = "<br><br><br><br>暂无你所搜索的相关信息！<a href='#' onclick='javascript:window.history.back(-1);'>返回</a><br><br>";
                }
            }
            catch
            {
                // Any error shows the same no-results text as an empty search.
                ShowPageText = "<br><br><br><br>暂无你所搜索的相关信息！<a href='#' onclick='javascript:window.history.back(-1);'>返回</a><br><br>";
            }
        }
    }
}
