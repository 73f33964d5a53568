/*
 * Admin list of YX_InvitationInterview rows, paged and bound on first load with an empty filter,
 * so all rows are listed. The batch button hands the hidden valuelist field and the clicked
 * control to BatchOperation.Operation for this table and its YX_II_ID key. It then redirects to
 * the same URL so the list is rebound by a fresh GET.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.DBUtility;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class InvitationInterview : System.Web.UI.Page
    {
        private int pageIndexNow = 1;
        protected String ShowPageText = String.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["page"] != null)
                {
                  pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
                }
                else
                {
                  pageIndexNow = 1;
                }
                //数据列表绑定  
                ObriFen.DBUtility.Pager pager = new ObriFen.DBUtility.Pager();
                this.rptII.DataSource = pager.PageSelect(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, "YX_InvitationInterview", "*", "YX_II_ID", 25, this.pageIndexNow, 1, "");
                this.rptII.DataBind();
                ShowPageText = pager.PageText("InvitationInterview.aspx");
            }
        }

        protected string substring(string str,int lenght)
        {
            return WebUtility.SubString(str, lenght);
        }

        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {
           
            BatchOperation.Operation(this.valuelist,sender, "YX_InvitationInterview", "YX_II_ID");
            // A redirect is used instead of rebinding here because Page_Load binds the list only
            // when the request is not a postback.
            Response.Redirect(this.Request.Url.ToString());

        }
    }
}
