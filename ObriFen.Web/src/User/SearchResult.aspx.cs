/*
 * Searches job rows in YX_Job and shows one page of 20 matches in Repeater1, with pager links in
 * ShowPageText. Page_Load reads the page number, then builds a SQL filter in the Where field and
 * hands it to BindData. The filter comes either from a job-name keyword or, when there is no
 * keyword, from region, trade, sub-trade and an age-in-days parameter. BindData runs the paged
 * query and sets either the bound rows and pager text or a not-found message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ObriFen.DBUtility;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;
using ObriFen.Web.controls ;

namespace ObriFen.Web.User
{
    public class SearchResult : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected WebHead WebHead1;
        protected Repeater Repeater1;
        protected allBottom allBottom1;

        public int pageIndexNow = 1;
        public string ShowPageText = "";
        
        /// <summary>
        /// Starts with an always-true condition, so each filter added later can begin with " and".
        /// </summary>
        public string Where = " YX_ID<>0";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    // A non-numeric page value falls into the catch, and page 1 is shown.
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

            if (!string.IsNullOrEmpty(Request["KeyWords"]))
            {
                // With keywords, only the job name is matched and the region, trade and time
                // filters are skipped; single quotes are doubled so the value stays inside the SQL
                // string literal.
                Where += " and YX_JobName like '%" + Request["KeyWords"].Replace("'", "''") + "%'";
                BindData(Where);
            }
            else
            {
                string prov = Request["prov"];
                if (string.IsNullOrEmpty(prov)) prov = "0";
                string city = Request["city"];
                if (string.IsNullOrEmpty(city)) city = "0";
                // A missing part defaults to "0", which means no filter; prov 12 with no city
                // gives "12,0".
                string NowAddress = prov + "," + city;
                string tradeClass = Request["tradeClass"];
                if (string.IsNullOrEmpty(tradeClass)) tradeClass = "0";
                string tradeClassSec = Request["tradeClassSec"];
                if (string.IsNullOrEmpty(tradeClassSec)) tradeClassSec = "0";
                string shijian = Request["shijian"];  
                if (string.IsNullOrEmpty(shijian)) shijian = "0";

                if (prov != "0" && prov !="")
                {
                    Where += " and YX_Address='" + NowAddress.Replace("'", "''") + "' ";
                }
                int tradeId;
                // A non-numeric trade value fails TryParse and adds no condition.
                if (tradeClass != "0" && int.TryParse(tradeClass, out tradeId))
                {
                    Where += " and YX_Trade=" + tradeId + " ";
                }
                int tradeSecId;
                if (tradeClassSec != "0" && int.TryParse(tradeClassSec, out tradeSecId))
                {
                    Where += " and YX_TradeSec=" + tradeSecId + "";
                }
                int days;
                if (shijian != "0" && int.TryParse(shijian, out days))
                {
                    // With shijian 7, this keeps jobs whose add time is at most 7 calendar-day
                    // boundaries before today.
                    Where += " and DATEDIFF(day,YX_AddTime,getdate())<=" + days + "";
                }
                BindData(Where);
            }
        }

        public void BindData(string Where)
        {
            try
            {
                ObriFen.DBUtility.Pager _page = new ObriFen.DBUtility.Pager();

                Where = WebUtility.InputText(Where);

                // The pager gets the connection, the table YX_Job, all columns, the key column
                // YX_ID, 20 rows per page, the requested page, the value 1 and the filter.
                DataSet ds = _page.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Job", "*", "YX_ID", 20, pageIndexNow, 1, Where);

                if (ds.Tables[0].Rows.Count > 0)
                {

                    Repeater1.DataSource = ds;
                    Repeater1.DataBind();
                    // The pager link carries every search parameter URL-encoded, so the next page
                    // rebuilds the same filter.
                    ShowPageText = _page.PageText("SearchResult.aspx?KeyWords=" + HttpUtility.UrlEncode(Request["KeyWords"]) + "&prov=" + HttpUtility.UrlEncode(Request["prov"]) + "&city=" + HttpUtility.UrlEncode(Request["city"]) + "&tradeClass=" + HttpUtility.UrlEncode(Request["tradeClass"]) + "&tradeClassSec=" + HttpUtility.UrlEncode(Request["tradeClassSec"]) + "&ddlExp=" + HttpUtility.UrlEncode(Request["ddlExp"]) + "&ddlEduExp=" + HttpUtility.UrlEncode(Request["ddlEduExp"]) + "&ddlLevel=" + HttpUtility.UrlEncode(Request["ddlLevel"]) + "&TextBox1=" + HttpUtility.UrlEncode(Request["TextBox1"]) + "&rl=" + HttpUtility.UrlEncode(Request["rl"]));
                }
                else
                {
                    ShowPageText = "<br><br><br><br>暂无你所搜索的相关信息！<a href='#' onclick='javascript:window.history.back(-1);'>返回</a><br><br>";
                }
            }
            catch
            {
                // Any failure while building or running the query shows the same not-found text as
                // an empty result.
                ShowPageText = "<br><br><br><br>暂无你所搜索的相关信息！<a href='#' onclick='javascript:window.history.back(-1);'>返回</a><br><br>";
            }
        }
    }
}
