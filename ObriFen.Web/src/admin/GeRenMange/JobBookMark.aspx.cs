/*
 * Shows an admin list of job bookmark rows from the YX_JobSC table one page at a time, and deletes
 * them one at a time or in a batch. Page_Load reads the page number from the query string, fetches
 * that page through Pager into the repeater, and keeps the pager's navigation HTML in
 * ShowPageText. Both delete handlers then reload the current URL, so the list is rebuilt by a
 * fresh first-load request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
namespace ObriFen.Web.admin.GeRenMange
{
    public partial class JobBookMark : System.Web.UI.Page
    {

        private int pageIndexNow = 1;
        /// <summary>
        /// Holds the pager navigation HTML; it stays empty when the query throws, because the catch
        /// below discards the error.
        /// </summary>
        public string ShowPageText = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["page"] != null)
                {
                    try
                    {
                        // For ?page=3 this gives 3; a value such as abc throws FormatException,
                        // and the catch falls back to 1.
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

                Pager pager = new Pager();
                try
                {
                    rptJobBookmark.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr,
                                                              "YX_JobSC", "*", "YX_ID",
                                                              15, pageIndexNow, 1, "");
                    rptJobBookmark.DataBind();
                    // The link target is this page, so pager links come back in through the page
                    // query value read above.
                    this.ShowPageText = pager.PageText("JobBookMark.aspx");
                }
                catch
                {


                }

            }
        }



        protected void Operation_OnClick(object sender, EventArgs e)
        {
            string type = ((LinkButton)sender).CommandName;//获得操作类型
            string id = ((LinkButton)sender).CommandArgument;//按钮参数

            switch (type)//操作
            {
                case "del":

                    ObriFen.BLL.JobBookmark bll = new ObriFen.BLL.JobBookmark();
                    // CommandArgument must parse as an integer; success means the delete reported
                    // at least one affected row.
                    if (bll.Delete(int.Parse(id)) > 0)
                    {
                        // The URL is JavaScript-encoded because it sits inside a single-quoted
                        // script string.
                        ClientScript.RegisterStartupScript(this.GetType(), "Ok",
                            string.Format("alert('删除成功');location.href='{0}'", HttpUtility.JavaScriptStringEncode(Request.Url.ToString())), true);
                    }
                    else
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "Ok",
                       string.Format("alert('删除失败');location.href='{0}'", HttpUtility.JavaScriptStringEncode(Request.Url.ToString())), true);
                    }
                    break;
                default:
                    break;
            }
        }
        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {
            try
            {
                // The selected ids travel in the valuelist hidden field; any error is swallowed
                // and the redirect still runs.
                ObriFen.DBUtility.BatchOperation.Operation(valuelist, sender, "YX_JobSC");//批量删除属性
            }
            catch
            { }
            Response.Redirect(Request.Url.ToString());
        }

    }
}
