/*
 * Lists a company's recycle bin of resumes. Page_Load reads the page number, then on first load
 * BindData queries view_resume_job_jianli for rows with YX_Callback=1 and YX_Type=0 under the
 * userid from PageBase, 15 per page via Pager. The remaining methods are formatting helpers for
 * the repeater: status labels, restore and delete links that point to JLAction.ashx, and
 * invitation status.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.DBUtility;
using ObriFen.Web.controls;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;

namespace ObriFen.Web.User.Company
{
    public partial class JL_Recycle : PageBase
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
            // Postbacks skip the query and keep the repeater as restored from view state.
            if (!Page.IsPostBack)
            {
                BindData(userid);
            }
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="_comId">公司ID</param>
        public void BindData(string _comId)
        {
            try
            {
                // With company id 12 the filter reads "YX_Callback=1 and  YX_Type=0 and
                // YX_CompanyID=12".
                string strWhere = string.Format("YX_Callback={0} and  YX_Type={1} and  YX_CompanyID={2}",1,0,_comId);
                Pager pager = new Pager();
                JLList.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "view_resume_job_jianli", "*", "YX_ID", 15, pageIndexNow, 1, strWhere);
                JLList.DataBind();
                // Page links need no extra parameters because the filter depends only on the
                // logged-in company.
                ShowPageText = pager.PageText("JL_Recycle.aspx");
            }
            catch { }
        }
        /// <summary>
        /// 职位对应简历用户名
        /// </summary>
        /// <param name="_uid"></param>
        /// <returns></returns>
        public string ShowJobUserName(string _uid,string _id,string _jobid)
        {
            string str = "";
            return str;
        }
        /// <summary>
        /// 显示筛选状态
        /// </summary>
        /// <param name="_flag"></param>
        /// <returns></returns>
        public string ShowStatus(string _flag)
        {
            string str = "";
            // Codes 1, 2 and 3 match the YX_Falg values JLAction writes for pass, nopass and wait.
            // Any code outside 0–5, including null, falls to the default label.
            switch (_flag)
            {
                case "0":
                    str = "未筛选";
                    break;
                case "1":
                    str = "通过筛选";
                    break;
                case "2":
                    str = "未通过筛选";
                    break;
                case "3":
                    str = "待定";
                    break;
                case "4":
                    str = "有照片";
                    break;
                case "5":
                    str = "有评语";
                    break;
                default:
                    str = "筛选";
                    break;
            }
            return str;
        }
        /// <summary>
        /// 显示删除操作
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public string ShowAction(string _id)
        {
            string str = "";
            // Restore sends delCancel, which sets YX_Callback back to 0, and delete sends delTrue,
            // which removes the row. Each onclick returns isAlert's answer, so a false result
            // cancels the navigation.
            str = "&nbsp<a href='JLAction.ashx?JL_ID=" + _id + "&action=delCancel'" + "   onclick='return isAlert(\"确定要还原吗?\")'" + ">还原" + "</a>"
                + "&nbsp;<a href='JLAction.ashx?JL_ID=" + _id + "&action=delTrue'" + "   onclick='return isAlert(\"确定要删除吗?\")'" + ">删除" + "</a>";
            return str;
        }
        /// <summary>
        /// 简历邀请函发送状态
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public string JLMeetStatus(string flag)
        {
            string str = "";
            // Only the exact string "1" counts as sent; null, empty or any other value shows the
            // unsent label.
            if (flag == "1")
            {
                str = "<font color='gray'>已发送</font>";
            }
            else
            {
                str = "<font color='gray'>未发送</font>";
            }
            return str;
        }
    }
}
