/*
 * Admin list of jobs with YX_Type 0. Page_Load sends anyone without an admin session to
 * Default.aspx, reads the page number, runs a delete if action=del, and binds on first load.
 * BindData builds the WHERE text from the back and condition query values, pages YX_Job at 15 rows
 * per page through Pager, and builds pager links that carry the same filters. The search button
 * runs no query itself: it packs its filter into condition and redirects, so BindData reads it on
 * the next request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using ObriFen.Common;
using ObriFen.BLL;
using ObriFen.DBUtility;
using System.Data.SqlClient;

namespace ObriFen.Web.admin
{
    public partial class ComJobManage : System.Web.UI.Page
    {
        /// <summary>
        /// One-based page number; it falls back to 1 when the parameter is missing or not numeric.
        /// </summary>
        public int pageIndexNow = 1;
        /// <summary>
        /// Pager link markup that BindData fills.
        /// </summary>
        public string ShowPageText = "";
        public string type = "0";
        public string jobStatus = "";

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
                    // A value such as page=abc throws and is replaced by 1; numeric values,
                    // including 0 or negatives, are kept as given.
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
            // The delete runs before the first-load bind, and DelAction rebinds, so the deleted
            // row is gone from the list on this same request.
            if (Request["jobID"] != "" && Request["action"] == "del")
            {
                DelAction(Request["jobID"].ToString());
            }

            if (!this.Page.IsPostBack)
            {
                BindData(); //绑定数据
            }
        }
        public void BindData()
        {
            // Base filter; every extra filter is appended with " and ".
            string cond = " YX_Type=0";
            if (!string.IsNullOrEmpty(Request.QueryString["back"]))
            {
                // back goes through int.Parse, so only an integer reaches the SQL text, for
                // example back=2 gives " YX_Type=0 and YX_Callback=2"; a non-numeric value throws.
                cond += " and YX_Callback="+int.Parse(Request.QueryString["back"])+"";
            }
            if (IsSafeCondition(Request.QueryString["condition"]))
            {
                cond += " and " + Request.QueryString["condition"];
            }
            Pager myPager = new Pager();
            jobList.DataSource = myPager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Job", "*", "YX_ID", 15, pageIndexNow, 1, cond);
            jobList.DataBind();
            // The pager links repeat back and condition so paging keeps the filter; condition is
            // URL-encoded because it contains spaces, quotes and %.
            string url = "";
            if (!string.IsNullOrEmpty(Request.QueryString["back"]))
            {
                url = "?back=" + Request.QueryString["back"];
            }
            if (!string.IsNullOrEmpty(Request.QueryString["condition"]))
            {
                if (url == "")
                {
                    url = "?condition=" + Server.UrlEncode(Request.QueryString["condition"]);
                }
                else
                {
                    url += "&condition=" + Server.UrlEncode(Request.QueryString["condition"]);
                }
            }
            ShowPageText = myPager.PageText("ComJobManage.aspx" + url);
        }

        /// <summary>
        /// The pattern accepts only a column name made of word characters, dots or brackets, then "
        /// like '%...%'", where any quote inside must be doubled. "YX_Title like '%net%'" matches;
        /// "YX_Title like '%a'b%'" does not, so that condition is dropped.
        /// </summary>
        private static bool IsSafeCondition(string condition)
        {
            return !string.IsNullOrEmpty(condition)
                && Regex.IsMatch(condition, @"^[\w\.\[\]]+ like '%(?:[^']|'')*%'$");
        }

        //删除
        public void DelAction(string _id)
        {
            int id;
            // A non-numeric ID is ignored; otherwise the row is deleted and the list rebound.
            if (!string.IsNullOrEmpty(_id) && int.TryParse(_id, out id))
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Job where YX_ID=@id", new SqlParameter[] { new SqlParameter("@id", id) });
                BindData();
            }
        }

        //返回结束日期
        public string EndDate(DateTime _date, int _num)
        {
            DateTime _d = Convert.ToDateTime(_date);
            // Adds _num days to _date, going back when _num is negative, and formats the result in
            // the server's short date style.
            _d = _d.AddDays(_num);
            return _d.ToShortDateString();
        }

        //根据职位的公司Id，取得公司名称
        public string ShowComName(string _comid)
        {
            string _comName = "";

            // An empty or null ID returns "" without any lookup.
            if (!string.IsNullOrEmpty(_comid))
            {
                ObriFen.BLL.Enterprise ent = new ObriFen.BLL.Enterprise();
                _comName = ent.EnterpriseInfo_Select(_comid).Name;
            }

            return _comName;
        }    

        protected void BatchOperation_OnClick(object sender, EventArgs e)//批处理操作
        {
            BatchOperation.Operation(valuelist, sender, "YX_Job");
            // Reloading the same URL keeps the page and filters and shows the result of the batch
            // operation.
            Response.Redirect(Request.Url.ToString());
            
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string url = "";
            if (!string.IsNullOrEmpty(Request.QueryString["back"]))
            {
                url = "?back="+Request.QueryString["back"];
            }
            // Builds "<column> like '%<key>%'" from the dropdown and the key after
            // WebUtility.InputText; BindData uses it only if it still matches the IsSafeCondition
            // pattern.
            string condition=ddlType.Text+" like '%"+WebUtility.InputText(txtKey.Text)+"%'";
            // back comes first in the URL, so condition is joined with ? or & depending on whether
            // back is present.
            if (url == "")
            {
                url += "?condition=" + Server.UrlEncode(condition);
            }
            else
            {
                url += "&condition=" + Server.UrlEncode(condition);
            }
            Response.Redirect("ComJobManage.aspx" + url);            
        }
}
}
