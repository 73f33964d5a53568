/*
 * Admin list of YX_Resume rows, with paging, an optional callback filter, single deletes through
 * the query string and batch operations. Page_Load checks the session, resolves the page number,
 * deletes when action=del carries a JLID, and then binds on a first load. The other public methods
 * format fields for the Repeater template, and ShowJobUserName runs a database query on every
 * call.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.DBUtility;
using ObriFen.Common;
using System.Data.SqlClient;


namespace ObriFen.Web.admin
{
    public partial class ComJLManage : System.Web.UI.Page
    {
        public int pageIndexNow = 1;
        public string ShowPageText = "";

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
            // This runs before the first-load bind; DelAction rebinds on its own after deleting.
            if (Request["JLID"] != "" && Request["action"] == "del")
            {
                DelAction(Request["JLID"].ToString());
            }
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }

        public void BindData()
        {
            string where = "";
            int back;
            // Only an integer back value filters the list: back=2 gives "YX_Callback=2". A missing
            // or non-numeric value leaves where empty, so every resume is listed.
            if (!string.IsNullOrEmpty(Request.QueryString["back"]) && int.TryParse(Request.QueryString["back"], out back))
            {
                where = "YX_Callback=" + back;
            }
            try
            {
                Pager pages = new Pager();
                JLList.DataSource = pages.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Resume", "*", "YX_ID", 15, pageIndexNow, 1, where);
                JLList.DataBind();
                ShowPageText = pages.PageText("ComJLManage.aspx");
            }
            catch
            { }
        }

        ///<summary>
        ///信息删除操作
        ///</summary>
        ///<param name="_id">信息编号</param>
        public void DelAction(string _id)
        {
            if (!string.IsNullOrEmpty(_id))
            {
                // The id is bound as a parameter. The empty check above skips both the delete and
                // the rebind.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Resume where YX_ID=@ID", new SqlParameter("@ID", _id));
                BindData();
            }
        }

        /// <summary>
        /// 获得当前简历所绑定的会员
        /// </summary>
        /// <param name="_uid"></param>
        /// <param name="_id"></param>
        /// <returns></returns>
        public string ShowJobUserName(string _uid, string _id)
        {
            string username = "";
            SqlDataReader dr = null;
            // The inner select finds the user name of the YX_Region row whose id is _uid. The
            // outer select then finds that user's YX_Jianli rows with YX_IsShiYong=1.
            dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select YX_ID,YX_Name from YX_Jianli where YX_UserName=(select YX_UserName from YX_Region where YX_ID=@UID) and YX_IsShiYong=1", new SqlParameter("@UID", _uid));
            // Each row overwrites username, so with several matches only the last row's link is
            // returned, and with none the result is an empty string. The id and the name are
            // URL-encoded and HTML-encoded before they go into the link.
            while (dr.Read())
            {
                username = "<a href='ComViewJL.aspx?JL_ID=" + HttpUtility.UrlEncode(dr[0].ToString()) + "' target='_blank'>" + HttpUtility.HtmlEncode(dr[1].ToString()) + "</a>";
            }
            dr.Close();
            return username;
        }

        public string ShowStatus(string _flag)
        {
            string statusvalue = "";
            // Codes "0" to "5" each have their own label; anything else, including null, falls to
            // the default label.
            switch (_flag)
            {
                case "0":
                    statusvalue = "未筛选";
                    break;
                case "1":
                    statusvalue = "通过筛选";
                    break;
                case "2":
                    statusvalue = "未通过筛选";
                    break;
                case "3":
                    statusvalue = "待定";
                    break;
                case "4":
                    statusvalue = "有照片";
                    break;
                case "5":
                    statusvalue = "有评语";
                    break;
                default:
                    statusvalue = "筛选";
                    break;
            }
            return statusvalue;
        }

        ///<summary>
        ///见面邀请状态
        ///</summary>
        ///<param name="flag">绑定的字段值</param>
        public string JLMeetStatus(string flag)
        {
            string meetflag = "";
            // Only the exact string "1" counts as sent; both labels use the same gray font tag.
            if (flag == "1")
                meetflag = "<font color='gray'>已发送</font>";
            else
                meetflag = "<font color='gray'>未发送</font>";
            return meetflag;
        }

        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {
            BatchOperation.Operation(valuelist, sender, "YX_Resume");
            // Redirecting to the current URL reloads the page with a GET, so the list shows the
            // batch change and a refresh does not post the form again.
            Response.Redirect(Request.Url.ToString());
        }
    }
}
