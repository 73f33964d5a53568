/*
 * Lists a company's recycled jobs. On first load BindData pages YX_Job rows with YX_Callback=1 and
 * YX_Type=0 for the PageBase userid, 15 per page, through Pager. EndDate is a date helper for the
 * page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.User.Company
{
    public partial class Job_Recycle : PageBase
    {
        public int pageIndexNow = 1; //当前页索引
        public string ShowPageText = "";//分页文本
        protected void Page_Load(object sender, EventArgs e)
        {
            //分页索引
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
                }
                catch { pageIndexNow = 1; }
            }
            else { pageIndexNow = 1; }
            // Postbacks skip the query, so the list is bound only on the initial request.
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        public void BindData()
        {
            try
            {
                Pager pager = new Pager();
                // With userid 12 the filter ends in "YX_CompanyID=12".
                string strWhere = "  YX_Callback=1   and  YX_Type=0 and YX_CompanyID=" + userid;
                jobList.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Job", "*", "YX_ID", 15, pageIndexNow, 1, strWhere);
                jobList.DataBind();
                // Page links need no extra parameters since the filter depends only on the
                // logged-in company.
                ShowPageText = pager.PageText("Job_Recycle.aspx");
            }
            catch { }
        }
        /// <summary>
        /// 计算两个日期差
        /// </summary>
        /// <param name="_date">基准日期</param>
        /// <param name="_num">加了数</param>
        /// <returns></returns>
        public string EndDate(DateTime _date,int _num)
        {
            // Adds _num days to _date and returns the short date string in the current culture; a
            // negative _num moves the date earlier.
            DateTime dt = Convert.ToDateTime(_date);
            dt = dt.AddDays(_num);
            return dt.ToShortDateString();
        }
    }
}
