/*
 * Lists a company's job postings filtered by a status chosen through the type request value, pages
 * them, and supplies per-row helpers for the markup. Page_Load reads the page number on every
 * request but binds only on the first load. The type it stores in a field is reused by ShowStatus
 * and Job_Action, so those helpers follow the same filter as the bound list. Every filter gets the
 * company condition built from userid, which comes from the base class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.DBUtility;

namespace ObriFen.Web.User.Company
{
    public partial class Job_Manage : PageBase
    {
        /// <summary>
        /// Current page number; it falls back to 1 when the page value is absent or cannot be
        /// converted to an int.
        /// </summary>
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        /// <summary>
        /// Status key from the request. It stays "0" when missing, which matches no case and so
        /// gives the default filter and empty helper output.
        /// </summary>
        public string type = "0";
        public string jobStatus = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["page"]!=null)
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
            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request["type"]))
                {
                    type = Request["type"].ToString();
                }
                else
                {
                    // If this call returns, type is still "0" and BindData below uses the default
                    // YX_Issuance=0 filter.
                    alert.showAndGo("参数传递错误！", "Enterprise_Manage.aspx");
                }
                BindData(type);
            }
        }
        public void BindData(string _type)
        {
            Pager pager = new Pager();
            string pageWhere = "";
            string types = (string)_type;
            switch (types)
            {
                case "Fno":
                    pageWhere = "    YX_Issuance=0";
                    break;
                case "Fing":
                    pageWhere = "    YX_Issuance=1";
                    break;
                case "Fpause":
                    pageWhere = "    YX_Issuance=2";
                    break;
                case "Fend":
                    // DATEDIFF counts days from now to the job's end date, which is YX_AddTime
                    // plus YX_Term days. For example, a job added 10 days ago with a 12-day term
                    // gives 2, which is at most 3 and so is listed. End dates already passed give
                    // negative values, which also pass unless the job is paused (YX_Issuance 2).
                    pageWhere = "   DATEDIFF(day, getdate() ,DATEADD(day, YX_Term, YX_AddTime))<=3 and YX_Issuance<>2";
                    break;
                case "Fover":
                    // Matches only jobs whose end date lies before today, with no YX_Issuance
                    // condition.
                    pageWhere = "   DATEDIFF(day, getdate() ,DATEADD(day, YX_Term, YX_AddTime))<0";
                    break;
                default:
                    pageWhere = "    YX_Issuance=0";
                    break;
            }
            // The leading spaces keep the status condition apart from this appended "and" clause.
            // Each filter is further limited to rows with YX_Callback=0, YX_Type=0 and this
            // company's ID.
            pageWhere +="   and  YX_Callback=0   and  YX_Type=0 and YX_CompanyID="+userid;
            // Any failure in the query or bind leaves the list unbound and ShowPageText as "",
            // with no message.
            try
            {
                jobList.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Job", "*", "YX_ID", 15, pageIndexNow, 1, pageWhere);
                jobList.DataBind();
                // Paging links carry the type value, so moving between pages keeps the same
                // filter.
                ShowPageText = pager.PageText("Job_Manage.aspx?type=" + type);
            }
            catch
            { }
        }
        public string ShowStatus()
        {
            string jStatus = "";
            string types = (string)type;
            switch (types)
            {
 
                case "Fno":
                    jStatus = "未发布";
                    break;
                case "Fing":
                    jStatus = "发布中";
                    break;
                case "Fpause":
                    jStatus = "暂停";
                    break;
                case "Fend":
                    jStatus ="将到期";
                    break;
                case "Fover":
                    jStatus = "结束";
                    break;
                default:
                    jStatus = "";
                    break;
                  
            }
            return jStatus;
        }
        public string Job_Action(string _jobId)
        {
            string actionTxt = "";
            string types = (string)type;
            switch (types)
            {

                case "Fno":
                    // Fno and Fpause both offer the "on" action, Fing and Fend offer "pause", and
                    // Fover uses the separate "onDate" action; the job ID goes into the link
                    // exactly as given.
                    actionTxt = "<a href='JobAction.ashx?jobID=" + _jobId + "&action=on' onclick='return isAlert(\"你确定要执行次操作吗？\");'>发布</a>";
                    break;
                case "Fing":
                    actionTxt = "<a href='JobAction.ashx?jobID=" + _jobId + "&action=pause' onclick='return isAlert(\"你确定要执行次操作吗？\");'>暂停</a>";
                    break;
                case "Fpause":
                    actionTxt = "<a href='JobAction.ashx?jobID=" + _jobId + "&action=on' onclick='return isAlert(\"你确定要执行次操作吗？\");'>发布</a>";
                    break;
                case "Fend":
                    actionTxt = "<a href='JobAction.ashx?jobID=" + _jobId + "&action=pause' onclick='return isAlert(\"你确定要执行次操作吗？\");'>暂停</a>";
                    break;
                case "Fover":
                    actionTxt = "<a href='JobAction.ashx?jobID=" + _jobId + "&action=onDate' onclick='return isAlert(\"你确定要执行次操作吗？\");'>发布</a>";
                    break;
                default:
                    actionTxt = "";
                    break;
            }
            return actionTxt;
        }
        /// <summary>
        /// Adds _num days to _date and returns the result as the current culture's short date text;
        /// a negative _num moves the date back.
        /// </summary>
        public string EndDate(DateTime _date, int _num)
        {
            DateTime endDate = Convert.ToDateTime(_date);
            endDate = endDate.AddDays(Convert.ToDouble(_num));
            return endDate.ToShortDateString();
        }
    }
}
