/*
 * Admin list of YX_Company rows. BindData turns the query keys isPass, isMQ, TuiJian and condition
 * into a WHERE clause for the pager. btnSearch_Click writes the search box into the condition key
 * and redirects, so searches arrive through that same path. Operation_OnClick and
 * BatchOperation_OnClick change rows and then redirect back to the current URL, which rebuilds the
 * list with the same query keys.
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
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public partial class ComManage : System.Web.UI.Page
    {
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        public string mqFlag = "";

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
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 加载企业数据
        /// </summary>
        public void BindData()
        {
            string where = " 1=1 ";
            if (Request.QueryString["isPass"] != null)
            {
                // isPass=0 also lists rows with isPass 2. Other values go through Convert.ToInt32,
                // which throws on non-numeric input because nothing catches the exception here.
                if (Request.QueryString["isPass"] == "0")
                {
                    where = " (isPass=" + Request.QueryString["isPass"] + " or isPass=2) ";
                }
                else
                {
                    where = " isPass=" + Convert.ToInt32(Request.QueryString["isPass"]);
                }

            }
            // Filters are joined with "and": isPass=1&isMQ=0 gives " isPass=1 and isMQ=0".
            if (Request.QueryString["isMQ"] != null)
                where += " and isMQ=" + Convert.ToInt32(Request.QueryString["isMQ"]);
            if (Request.QueryString["TuiJian"] != null)
                where += " and TuiJian=" + Convert.ToInt32(Request.QueryString["TuiJian"]);
            if (!string.IsNullOrEmpty(Request.QueryString["condition"]))
            {
                // A condition that BuildCondition rejects is dropped without notice, and the other
                // filters still apply.
                string condition = BuildCondition(Server.UrlDecode(Request.QueryString["condition"]));
                if (condition != null)
                {
                    where += " and " + condition;
                }
            }
            Pager pages = new Pager();
            JLList.DataSource = pages.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_Company", "*", "YX_id", 15, pageIndexNow, 1, where);
            JLList.DataBind();
            // Pager links are based on the current absolute URL, passed through
            // WebUtility.ReplacePager, rather than on a fixed page name as in the other admin
            // lists.
            ShowPageText = pages.PageText(WebUtility.ReplacePager(Request.Url.AbsoluteUri));
        }

        /// <summary>
        /// Accepts only the form field='value'. For "YX_UserName='abc'", pos is 11, field is
        /// YX_UserName and value is Substring(13, 3), which is "abc". The result is rebuilt with
        /// any single quotes inside the value doubled.
        /// </summary>
        private string BuildCondition(string condition)
        {
            int pos = condition.IndexOf("='");
            // Rejects an empty field (pos 0), a missing =' marker (pos -1), text too short to hold
            // the closing quote, and text not ending in a quote. "a=''" passes with an empty
            // value.
            if (pos <= 0 || condition.Length < pos + 3 || !condition.EndsWith("'"))
            {
                return null;
            }
            string field = condition.Substring(0, pos);
            // The field must equal one of the dropdown's item values, so only columns offered in
            // ddlType can be searched.
            if (ddlType.Items.FindByValue(field) == null)
            {
                return null;
            }
            string value = WebUtility.replaceStr(condition.Substring(pos + 2, condition.Length - pos - 3));
            return field + "='" + value.Replace("'", "''") + "'";
        }

        public string ShowPass(string _comid, string _pass)
        {
            string pass = "";
            // "1" and "2" each have their own label; any other value, including null, gets the
            // third.
            if (_pass == "1")
            {
                pass = "已审核(<font color='red'>已通过</font>)";
            }
            else if (_pass == "2")
            {
                pass = "未邮箱验证";
            }
            else
            {
                pass = "未审核";
            }
            return pass;
        }

        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {
            BatchOperation.Operation(valuelist, sender, "YX_Company");
            Response.Redirect(Request.Url.ToString());
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string strKey = WebUtility.InputText(txtKey.Text.Trim());
            // Builds field='key', the form that BuildCondition parses when the redirected request
            // is bound.
            string condition = ddlType.Text + "='" + strKey + "'";
            // The URL goes through ReplaceUrlKey for the "condition" key, then through
            // UrlOperation and ReplacePager, before the newly encoded condition is appended.
            string url = WebUtility.ReplacePager(WebUtility.UrlOperation(WebUtility.ReplaceUrlKey(Request.Url.AbsoluteUri, "condition"))) + "condition=" + Server.UrlEncode(condition);
            Response.Redirect(url);
        }

        protected void Operation_OnClick(object sender, EventArgs e)
        {
            string strID = ((LinkButton)sender).CommandArgument;
            string strType = ((LinkButton)sender).CommandName;
            ObriFen.BLL.Enterprise enterprisebll = new ObriFen.BLL.Enterprise();
            string sql = "";
            switch (strType)
            {
                case "Del":
                    // Convert.ToInt32 on the command argument means only a numeric id reaches the
                    // SQL text; a non-numeric one throws before any statement runs.
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Company where YX_ID=" + Convert.ToInt32(strID));
                    break;
                case "Flag":
                    // Toggles isPass between 0 and 1 and leaves 2 as it is. The current value is
                    // read in a subquery on the same row.
                    sql = string.Format(@"update YX_Company set isPass=(Select case isPass when 1 then 0 when 0 then 1 when 2 then 2 end from YX_Company where YX_ID={0}) where YX_ID={0}", Convert.ToInt32(strID));
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql);
                    break;
                case "MQ":
                    // isMQ here, and TuiJian below, follow the same pattern, switching between 0
                    // and 1.
                    sql = string.Format(@"update YX_Company set isMQ=(Select case isMQ when 1 then 0 when 0 then 1 end from YX_Company where YX_ID={0}) where YX_ID={0}", Convert.ToInt32(strID));
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql);
                    break;
                case "TJ":
                    sql = string.Format(@"update YX_Company set TuiJian=(Select case TuiJian when 1 then 0 when 0 then 1 end from YX_Company where YX_ID={0}) where YX_ID={0}", Convert.ToInt32(strID));
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql);
                    break;
            }
            // An unknown command name changes nothing but still redirects.
            Response.Redirect(Request.Url.ToString());
        }
    }
}
