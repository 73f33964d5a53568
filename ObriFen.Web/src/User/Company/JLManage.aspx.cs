/*
 * Lists, 15 rows to a page, the résumés sent to the logged-in company that are not marked
 * withdrawn, and builds the paging links. Page_Load reads the page number and binds the repeater
 * on the first request only. The other public methods return display text per row: the résumé's
 * name, a status label, the HTML action links for that status, and whether an interview invitation
 * was sent.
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
    public partial class JLManage : PageBase
    {
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            //接受页数参数
            if (Request.QueryString["page"] != null)
            {
                // A "page" value that is not a number, or is too large for an int, makes
                // Convert.ToInt32 throw, and the page falls back to 1. Zero or negative values are
                // passed on unchanged.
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
            //载入数据
            if (!this.Page.IsPostBack)
            {
                // Binding is skipped on postback, so the repeater keeps its earlier rows from view
                // state.
                BindData(this.userid);
            }
        }

        ///<summary>
        ///载入数据
        ///<summary>
        public void BindData(string _comId)
        {
            try
            {
                // The company id goes through int.Parse before it is joined into the filter, so
                // only a number reaches the WHERE text; a non-numeric id throws here and nothing
                // is bound.
                string pywhere = "   YX_Callback=0  and   YX_CompanyID=" + int.Parse(_comId) + ""; ;
                ObriFen.DBUtility.Pager myPager = new ObriFen.DBUtility.Pager();
                // The view is paged on YX_ID with 15 rows per page at pageIndexNow. The same Pager
                // instance then builds the paging text, so PageText has to run after PageSelect.
                JLList.DataSource = myPager.PageSelect(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, "view_resume_job_jianli", "*", "YX_ID", 15, pageIndexNow, 1, pywhere);
                JLList.DataBind();
                //得到翻页文本
                ShowPageText = myPager.PageText("JLManage.aspx");
            }
            catch
            {
            }
        }
        /// <summary>
        /// 职位名称
        /// </summary>
        /// <param name="jlid"></param>
        /// <returns></returns>
        public string ShowJobUserName(string jlid)
        {
            // Returns "" when no résumé has this id or when the query fails. A row whose name is
            // null or empty gives "未知", because a DBNull value turns into an empty string.
            string str = "";
            try
            {
                SqlDataReader dsUsername = null;
                dsUsername = SqlHelper.ExecuteReader(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select top 1 YX_MingCheng from YX_Jianli where YX_ID=@YX_ID ", new SqlParameter[] { new SqlParameter("@YX_ID", jlid) });
                while (dsUsername.Read())
                {
                    string name = "未知";
                    if (!string.IsNullOrEmpty(dsUsername[0].ToString()))
                    {
                        name = dsUsername[0].ToString();
                    }
                    str = name;
                }
                dsUsername.Close();
            }
            catch { }
            return str;
        }
        /// <summary>
        /// 状态
        /// </summary>
        /// <param name="_flag"></param>
        /// <returns></returns>
        public string ShowStatus(string _flag)
        {
            string str = "";
            // Status codes "0" to "5" each get their own label. Any other value, including null,
            // falls to the default label.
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
        /// 操作
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public string ShowAction(string _id, string flag)
        {
            string str = "";
            // The action links depend on the status. Unscreened ("0") offers pass, no-pass and
            // pending. Pending ("3") offers pass and no-pass, rejected ("2") offers only pass, and
            // every status offers delete. Each link goes to JLAction.ashx with the résumé id and
            // an action name, behind an isAlert confirmation.
            switch (flag)
            {
                case "0":
                    str = "<a href='JLAction.ashx?JL_ID=" + _id + "&action=pass' title='设定为通过筛选?' onclick='return isAlert(\"设定为通过筛选?\")'>通过</a>&nbsp;<a href='JLAction.ashx?JL_ID=" + _id + "&action=nopass' title='设定为未通过筛选?' ' onclick='return isAlert(\"设定为未通过筛选?\")'>未通过</a>&nbsp;<a href='JLAction.ashx?JL_ID=" + _id + "&action=wait' title='设定为待定?'  onclick='return isAlert(\"设定为待定?\")'>待定</a>&nbsp;<a href='JLAction.ashx?JL_ID=" + _id + "&action=delto'   onclick='return isAlert(\"确定要删除吗?\")'>删除</a>";
                    break;
                case "1":
                    str = "<font color='#666666'>已通过</font>&nbsp;<a href='JLAction.ashx?JL_ID=" + _id + "&action=delto'   onclick='return isAlert(\"确定要删除吗?\")'>删除</a>";
                    break;
                case "2":
                    str = "<a href='JLAction.ashx?JL_ID=" + _id + "&action=pass' title='设定为通过筛选?' onclick='return isAlert(\"设定为通过筛选?\")'>通过</a>&nbsp;<a href='JLAction.ashx?JL_ID=" + _id + "&action=delto'   onclick='return isAlert(\"确定要删除吗?\")'>删除</a>";
                    break;
                case "3":
                    str = "<a href='JLAction.ashx?JL_ID=" + _id + "&action=pass' title='设定为通过筛选?'  onclick='return isAlert(\"设定为通过筛选?\")'>通过</a>&nbsp;<a href='JLAction.ashx?JL_ID=" + _id + "&action=nopass' title='设定为未通过筛选?'  onclick='return isAlert(\"设定为未通过筛选?\")'>未通过</a>&nbsp;<a href='JLAction.ashx?JL_ID=" + _id + "&action=delto'   onclick='return isAlert(\"确定要删除吗?\")'>删除</a>";
                    break;
                case "4":
                    str = "有照片&nbsp;<a href='JLAction.ashx?JL_ID=" + _id + "&action=delto'   onclick='return isAlert(\"确定要删除吗?\")'>删除</a>";
                    break;
                case "5":
                    str = "有评语&nbsp;<a href='JLAction.ashx?JL_ID=" + _id + "&action=delto'   onclick='return isAlert(\"确定要删除吗?\")'>删除</a>";
                    break;
                default:
                    str = "筛选&nbsp;<a href='JLAction.ashx?JL_ID=" + _id + "&action=delto'   onclick='return isAlert(\"确定要删除吗?\")'>删除</a>";
                    break;
            }
            return str;
        }
        /// <summary>
        /// 邀请面试
        /// </summary>
        /// <returns></returns>
        public string JLMeetStatus(string flag)
        {
            string str = "";
            // Only "1" counts as sent; null or any other value shows as not sent.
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
