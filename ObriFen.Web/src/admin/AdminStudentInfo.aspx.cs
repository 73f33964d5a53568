/*
 * Lists intern records from the YX_SchoolInfo table for a signed-in admin, 25 per page, with
 * single delete, batch and search actions. On the first GET, Page_Load builds a SQL filter from
 * the type, field and key query values and keeps it in ViewState["condition"]. BindData passes
 * that filter and the page number to Pager. Search and batch actions both end in a redirect, so
 * every filter change arrives as a fresh GET that rebuilds the condition from the query string.
 * The name and type helpers turn ids into display text, falling back to a non-breaking space.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.DBUtility;
using ObriFen.Common;
using System.Data;
using System.Data.SqlClient;

namespace ObriFen.Web.admin
{
    public partial class AdminStudentInfo : System.Web.UI.Page
    {
        #region 变量

        /// <summary>
        /// Page to show. BindData resets it from the page query value on each bind and falls back
        /// to 1 when the value is missing or not an integer.
        /// </summary>
        private int pageIndexNow = 1; //页码
        protected string ShowPageText = string.Empty;

        #endregion
        #region 页面加载
        /// <summary>
        ///  页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without an admin session the user is sent to Default.aspx before anything is bound.
            if (Session["admin"] == null)
            {
                Common.alert.RedirectUrl("Default.aspx");
            }
            if (!IsPostBack)
            {
                OtherData1.Type = "|7|";
                OtherData1.Url = "AdminStudentInfo.aspx";
                ViewState["condition"] = "";
                if (!string.IsNullOrEmpty(Request.QueryString["type"]))
                {
                    string type = Request.QueryString["type"];
                    // Only an all-digit type value becomes a filter. For example, type=3 gives "
                    // yx_Type=3" and type=abc leaves the condition empty; with no type at all,
                    // rows with yx_Type 0 are excluded instead.
                    Regex re = new Regex("^[0-9]{1,}$");
                    if (re.IsMatch(type))
                    {
                        ViewState["condition"] = " yx_Type=" + type;
                    }
                }
                else
                {
                    ViewState["condition"] = "yx_Type!=0";
                }
                string field = Request.QueryString["field"];
                string key = Request.QueryString["key"];
                // A text filter is added only when both field and key are present and field equals
                // one of ddlType's item values, so the column name is limited to the dropdown's
                // choices. Single quotes in key are doubled, so key=O'Li becomes like '%O''Li%'.
                if (!string.IsNullOrEmpty(field) && !string.IsNullOrEmpty(key) && ddlType.Items.FindByValue(field) != null)
                {
                    ViewState["condition"] += " and " + field + " like '%" + key.Replace("'", "''") + "%'";
                }
                BindData();
            }
        }

        #endregion
        #region 实习生数据操作
        #region 给用户列表绑定数据

        /// <summary>
        /// 给用户列表绑定数据
        /// </summary>
        private void BindData()
        {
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
            try//获取实习生列表 
            {
                ObriFen.DBUtility.Pager pager = new Pager();
                // Fetches page pageIndexNow of YX_SchoolInfo, 25 rows per page, restricted by the
                // stored condition. Any exception is swallowed, which leaves the repeater unbound
                // and the paging text empty.
                rptStudent.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_SchoolInfo", "*", "YX_ID", 25, pageIndexNow, 1, ViewState["condition"].ToString());
                rptStudent.DataBind();
                // Paging links repeat the type, field and key query values, so moving between
                // pages keeps the same filter.
                ShowPageText = pager.PageText("AdminStudentInfo.aspx?type=" + Server.UrlEncode(Request.QueryString["type"]) + "&field=" + Server.UrlEncode(Request.QueryString["field"]) + "&key=" + Server.UrlEncode(Request.QueryString["key"]));
            }
            catch
            { }
        }

        #endregion 
        #endregion
        #region 具体操作
        /// <summary>
        /// 具体操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Opetation_OnClick(object sender, EventArgs e)
        {
            try
            {
                // The clicked LinkButton carries the record id in CommandArgument and the action
                // in CommandName. A non-numeric id throws, and the empty catch then ignores the
                // click.
                int id = int.Parse(((LinkButton)sender).CommandArgument);
                string arg = ((LinkButton)sender).CommandName;
                //执行命令
                switch (arg)
                {
                    case "del":
                        {
                            ObriFen.BLL.Student s = new ObriFen.BLL.Student();
                            // A positive affected-row count counts as success. The list is rebound
                            // either way so it reflects the current table.
                            int i = s.DelCurrentUserInfo(id);
                            if (i > 0)
                            {
                                this.ClientScript.RegisterStartupScript(GetType(), "OK", "alert('删除成功')", true);
                            }
                            else
                            {
                                this.ClientScript.RegisterStartupScript(GetType(), "OK", "alert('删除失败')", true);
                            }
                            BindData();
                        }
                        break;
                    default:
                        break;
                }

            }
            catch
            { }
        }


        /// <summary>
        /// Returns the organisation name for com_id followed by its review state, with the
        /// unreviewed state shown in red. A missing record or any exception yields &amp;nbsp;, so
        /// the output is never empty.
        /// </summary>
        protected string name(int com_id)
        {
            try
            {
                ObriFen.BLL.InterRegInfo proBLL = new ObriFen.BLL.InterRegInfo();
                ObriFen.Model.OrganInfo model = proBLL.GetOneOrganInfo(com_id);
                if (model != null) return model.yx_InterName + "/" + (model.YX_Flag == 1 ? "审核" : "<span style=\"color:red\">未审核</span>");
                else return "&nbsp;";
            }
            catch (Exception)
            {
                return "&nbsp;";
            }
        }

        protected string type(int typeValue)
        {
            try
            {
                ObriFen.BLL.YX_OtherComType proBLL = new ObriFen.BLL.YX_OtherComType();
                // typeValue is an int, so the filter text is always numeric. Only the first
                // matching row's KindName is used.
                DataSet ds = proBLL.GetList(" TypeID=" + typeValue);
                if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0].Rows[0]["KindName"].ToString();
                }
                else return "&nbsp;";
            }
            catch (Exception)
            {
                return "&nbsp;";
            }
        }
        #endregion
        #region 批量操作

        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Passes the valuelist hidden field and the clicked control to BatchOperation for
                // YX_SchoolInfo, and ignores any failure. The redirect to the same URL then
                // reloads the list through the first-load path.
                BatchOperation.Operation(valuelist, sender, "YX_SchoolInfo");
            }
            catch
            { }
            Response.Redirect(Request.Url.ToString());
        }

        #endregion
        #region 搜索操作
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string condition = "";
            if (!string.IsNullOrEmpty(txtKey.Text))
            {
                // With an empty key, neither field nor key is sent, so the reloaded page drops the
                // text filter. type is passed on unchanged to keep the type filter.
                condition = "&field=" + Server.UrlEncode(ddlType.Text) + "&key=" + Server.UrlEncode(txtKey.Text);
            }
            Response.Redirect("AdminStudentInfo.aspx?type=" + Request.QueryString["type"] + condition);
        }
        #endregion
    }
}
