/*
 * Admin list of personal member records from YX_GeRenInfo, shown fifteen per page in a GridView.
 * On the first load, Page_Load builds a SQL where-clause in ViewState from the ShenH, TJ and
 * condition query values. DateBind then passes that clause to Pager.PageSelect along with the page
 * number from the page query value. The search button does not filter in the same request: it
 * encodes a field='key' string into the condition query value and redirects, so the next first
 * load rebuilds the clause through SearchCondition. The row and batch buttons change or delete
 * records, then redirect to the current URL to refresh the list.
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
using ObriFen.Common;
using ObriFen.DBUtility;
using System.Data.SqlClient;

namespace ObriFen.Web.admin
{
    public class GeRenHuiYanManage : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected TextBox txtKey;
        protected DropDownList ddlType;
        protected Button btnSearch;
        protected GridView GridView1;
        protected HiddenField valuelist;
        protected Button Button1;
        protected Button Button3;
        protected Button Button4;
        protected Button Button5;
        protected Button Button2;

        /// <summary>
        /// One-based page number taken from the page query value; Convert.ToInt32 throws on
        /// non-numeric text.
        /// </summary>
        public int pageIndexNow = 1;
        /// <summary>
        /// Pager link markup produced by DateBind for the page to render.
        /// </summary>
        public string ShowPageText = "";


        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["page"] != null)
            {
                this.pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
            }
            else
            {
                this.pageIndexNow = 1;
            }
            if (!this.IsPostBack)
            {
                // 1=1 is a neutral base, so later parts can always be appended with and even when
                // no other filter applies.
                this.ViewState["condition"] = " 1=1 ";

                //1为审核 0为未审核 2为还未邮箱验证
                if (Request["ShenH"] == "0")
                {
                    this.ViewState["condition"] = " (Flag=0 or Flag=2)";
                }
                else if (Request["ShenH"] == "1")
                {
                    this.ViewState["condition"] = " Flag=1 ";
                }
                // Example: ShenH=1&TJ=1 gives " Flag=1  and IsTJ=1 ", while ShenH=0 alone gives "
                // (Flag=0 or Flag=2)".
                if (Request["TJ"] == "1")
                {
                    this.ViewState["condition"] += " and IsTJ=1 ";
                }

                if (!string.IsNullOrEmpty(Request.QueryString["condition"]))
                {
                    string searchCondition = SearchCondition(Server.UrlDecode(Request.QueryString["condition"]));
                    if (searchCondition != null)
                    {
                        ViewState["condition"] += " and " + searchCondition;
                    }
                }

                DateBind();
            }
        }
        /// <summary>
        /// 由查询字段和关键字重新组成查询条件
        /// </summary>
        private string SearchCondition(string condition)
        {
            // Expects the shape field='key'. Example: "YX_Name='abc'" gives pos 7, field YX_Name
            // and key abc (Substring(9, 3)), and the result is YX_Name='abc' with any inner single
            // quote doubled. Returns null when the = comes first, the text is too short, the
            // closing quote is missing, or the field is not a value in ddlType.
            int pos = condition.IndexOf("='");
            if (pos <= 0 || condition.Length < pos + 3 || !condition.EndsWith("'"))
                return null;
            string field = condition.Substring(0, pos);
            if (ddlType.Items.FindByValue(field) == null)
                return null;
            string key = condition.Substring(pos + 2, condition.Length - pos - 3);
            return field + "='" + key.Replace("'", "''") + "'";
        }
        public void DateBind()
        {
            Pager pager = new Pager();
            // Arguments are the connection, table, columns, key column YX_id, page size 15, the
            // current page, the value 1 and the where-clause from ViewState.
            this.GridView1.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_GeRenInfo", "*", "YX_id", 15, this.pageIndexNow, 1, this.ViewState["condition"].ToString());
            this.GridView1.DataKeyNames = new string[] { "YX_ID" };
            this.GridView1.DataBind();
            string url = Request.Url.AbsoluteUri;
            url = WebUtility.ReplacePager(url);
            url = pager.PageText(url);
            ShowPageText = url;
        }
        /// <summary>
        /// 是否接受
        /// </summary>
        /// <param name="jieshou"></param>
        /// <returns></returns>
        public string ShiFouJieShou(string jieshou)
        {
            // Only "0" maps to the first text; every other value, null included, gets the red
            // markup.
            if (jieshou == "0")
            {
                return "未接受";

            }
            else
            {
                return "<font color='red'>接受</font>";

            }
        }

        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {
            BatchOperation.Operation(valuelist, sender, "YX_GeRenInfo");
            Response.Redirect(Request.Url.ToString());
        }
        protected void Flag_OnClick(object sender, EventArgs e)
        {
            string ID = ((LinkButton)sender).CommandArgument.ToString();
            // The subquery reads the row's own Flag, so 1 and 0 swap while 2 is written back
            // unchanged.
            string sql = string.Format("Update YX_GeRenInfo set Flag=(Select Case Flag when 1 then 0 when 0 then 1 when 2 then 2 end from YX_GeRenInfo where YX_ID={0}) where YX_ID={0}", ID);
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null);
            Response.Redirect(Request.Url.ToString());
        }
        /// <summary>
        /// 1"审核"; 2"还未邮箱验证";0 "未审核";
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected string FlagName(string id)
        {
            // Unknown values return an empty string.
            switch (id)
            {
                case "1":
                    return "审核";
                case "2":
                    return "还未邮箱验证";
                case "0":
                    return "未审核";
                default:
                    return "";
            }
        }
        protected void Operation_OnClick(object sender, EventArgs e)
        {
            string ID = ((LinkButton)sender).CommandArgument.ToString();
            string commName = ((LinkButton)sender).CommandName.ToString();

            BLL.YX_GeRenInfo gb = new BLL.YX_GeRenInfo();
            // Command names other than Del and TJ change nothing before the redirect.
            switch (commName)
            {
                case "Del":
                    gb.Delete(Convert.ToInt32(ID));
                    break;
                case "TJ":
                    gb.UpdateIsTJ(Convert.ToInt32(ID));
                    break;
            }
            Response.Redirect(Request.Url.ToString());
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string key = WebUtility.InputText(txtKey.Text.Trim());

            // ddlType.Text is the selected item's value, and SearchCondition later checks it
            // against the same list.
            string condition = ddlType.Text + "='" + key + "'";
            // The URL is rebuilt from the current one with the old condition key replaced and the
            // new encoded condition appended, so filtering happens on the next request rather than
            // in this postback.
            string url = WebUtility.ReplacePager(WebUtility.UrlOperation(WebUtility.ReplaceUrlKey(Request.Url.AbsoluteUri, "condition"))) + "condition=" + Server.UrlEncode(condition);
            Response.Redirect(url);
        }
    }
}
