/*
 * Admin list of majors in YX_ZhuanYeManage, with a type filter, keyword search, and single and
 * batch delete. The search button puts the chosen column and keyword into the URL as a "column
 * like '%key%'" condition. dataBind rebuilds the WHERE clause from type and condition, passing the
 * condition back through SafeCondition, and pages 15 rows at a time. Deleting a major also deletes
 * the YX_Curricula rows whose YX_Kind equals its id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using ObriFen.Model;
using ObriFen.BLL;

namespace ObriFen.Web.admin
{
    public class ZYManage : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected TextBox txtKey;
        protected DropDownList ddlType;
        protected Button btnSearch;
        protected ObriFen.Web.controls.OtherData OtherData1;
        protected GridView GridView1;
        protected HiddenField valuelist;
        protected Button Button2;

        protected string ShowPageText = "";
        private int pageIndexNow = 1;

        protected void Page_Load(object sender, EventArgs e)
        {
            OtherData1.Type = "|3|";
            OtherData1.Url = "ZYManage.aspx";
            if (!IsPostBack)
            {
                if (Session["admin"] == null)
                {
                }
                else
                {
                    dataBind();
                }
                dataBind();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void dataBind()
        {
            if (Request.QueryString["page"] != null)
            {
                // A non-numeric page value throws here, since there is no try block.
                pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
            }
            else
            {
                pageIndexNow = 1;
            }
            string where = "";
            if (!string.IsNullOrEmpty(Request.QueryString["type"]))
            {
                where = " YX_TypeId=" + Convert.ToInt32(Request.QueryString["type"]);
            }
            else
            {
                where = "YX_TypeId!=0";
            }
            if (!string.IsNullOrEmpty(Request.QueryString["condition"]))
            {
                // A condition that fails the check becomes "" and is dropped, so the list shows
                // unfiltered for that type.
                string condition = SafeCondition(Request.QueryString["condition"]);
                if (condition != "")
                {
                    where = where + " and " + condition;
                }
            }
            DBUtility.Pager page = new DBUtility.Pager();
            GridView1.DataSource = page.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_ZhuanYeManage", "*", "YX_ID", 15, pageIndexNow, 1, where);
            GridView1.DataKeyNames = new string[] { "YX_ID" };
            GridView1.DataBind();
            // The pager links carry the type and the URL-encoded condition forward, so the filter
            // holds across pages.
            ShowPageText = page.PageText("ZYManage.aspx?type=" + Request.QueryString["type"] + "&condition=" + Server.UrlEncode(Request.QueryString["condition"]));
        }

        /// <summary>
        /// Accepts only "word like '%…%'" where word is a value in ddlType, and doubles the single
        /// quotes in the keyword. With col a ddlType value, "col like '%a'b%'" becomes "col like
        /// '%a''b%'". Any other shape or an unknown column gives "".
        /// </summary>
        private string SafeCondition(string condition)
        {
            Match match = Regex.Match(condition, @"^(\w+) like '%(.*)%'$", RegexOptions.Singleline);
            if (!match.Success || ddlType.Items.FindByValue(match.Groups[1].Value) == null)
            {
                return "";
            }
            return match.Groups[1].Value + " like '%" + match.Groups[2].Value.Replace("'", "''") + "%'";
        }

        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            ObriFen.BLL.Professional BLL = new ObriFen.BLL.Professional();
            // The curricula delete runs whatever the major delete returned, but the list is
            // rebound only when ok > 0.
            int ok = BLL.DeleteProfessional(GridView1.DataKeys[e.RowIndex].Value.ToString());
            int okk = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Curricula where YX_Kind=@YX_Kind", new SqlParameter("@YX_Kind", GridView1.DataKeys[e.RowIndex].Value.ToString()));
            if (ok > 0)
            {
                dataBind();
            }
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            dataBind();
        }

        protected string CutString(string ka)
        {
            // Text longer than 20 characters is cut to its first 20 plus "..."; a null argument
            // throws.
            if (ka.Length > 20)
                return (ka.Substring(0, 20) + "...");
            else
                return (ka);
        }
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
                    ((LinkButton)e.Row.Cells[4].Controls[0].FindControl("DELETE")).Attributes.Add("onclick", "javascript:return confirm('你确认要删除吗?')");//删除确认提示
        }

        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {
            // Applies the clicked batch command to the ids held in valuelist; for DelAll the same
            // ids are then removed from YX_Curricula by YX_Kind.
            BatchOperation.Operation(valuelist, sender, "YX_ZhuanYeManage");
            if (((Button)sender).CommandName == "DelAll")
                BatchOperation.Operation(valuelist, sender, "YX_Curricula", "YX_Kind");//如果是删除全部的同时删除其专业对应的课程
            // Redirects to the same URL so the list reloads as a GET and a refresh does not repeat
            // the post.
            Response.Redirect(Request.Url.ToString());
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string where = "";
            if (!string.IsNullOrEmpty(txtKey.Text))
            {
                where = "&condition=" + Server.UrlEncode(ddlType.Text + " like '%" + txtKey.Text + "%'");
            }
            Response.Redirect("ZYManage.aspx?type=" + Request.QueryString["type"] + where);
        }
    }
}
