/*
 * Lists the current company's rows from view_resume_job_jianli that have YX_ISFace=1, 15 per page,
 * and builds the pager text for ComFace_Manage.aspx. Page_Load sets pageIndexNow from the query
 * string before BindData runs, because BindData passes that field to Pager.PageSelect.
 * ShowResumeName and ShowStr are public helpers that turn a resume id into its name and shorten a
 * text value.
 */
namespace ObriFen.Web.User.Company
{
    using Common;
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using ObriFen.BLL;
    using ObriFen.DBUtility;
    using ObriFen.Web.controls;

    public class ComFace_Manage : PageBase
    {
        protected allBottom allBottom1;
        protected allHead allHead1;
        public int pageIndexNow = 1;
        protected ComLeft ComLeft1;
        protected HtmlForm form1;
        protected Repeater jobList;
        public string ShowPageText = "";

        public void BindData(string comId)
        {
            Pager pager = new Pager();
            string strWhere = "";
            long companyId;
            // TryParse leaves companyId at 0 when comId is not a number, so "abc" gives the filter
            // " YX_CompanyID=0 and YX_ISFace=1" instead of an exception.
            long.TryParse(comId, out companyId);
            strWhere = " YX_CompanyID=" + companyId + " and YX_ISFace=1";
            this.jobList.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "view_resume_job_jianli", "*", "YX_ID", 15, this.pageIndexNow, 1, strWhere);
            this.jobList.DataBind();
            // PageText is called on the same Pager instance that just ran PageSelect.
            this.ShowPageText = pager.PageText("ComFace_Manage.aspx");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["page"] != null)
            {
                // Convert.ToInt32 throws FormatException on a non-numeric page value; an absent
                // value falls back to page 1.
                this.pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
            }
            else
            {
                this.pageIndexNow = 1;
            }
            if (!base.Page.IsPostBack)
            {
                this.BindData(base.userid);
            }
        }

        public string ShowResumeName(string resume)
        {
            // int.Parse throws on a non-numeric id; when GetModel returns null, the name is an
            // empty string.
            Model.YX_Jianli modelJianli = new ObriFen.BLL.YX_Jianli().GetModel(int.Parse(resume));
            if (modelJianli == null)
            {
                return "";
            }
            return modelJianli.YX_MingCheng;
        }

        public string ShowStr(string str)
        {
            // str must not be null, since str.Length is read first; the whole length goes to
            // InputText, and GetLengthAll then gets 11.
            return WebUtility.GetLengthAll(WebUtility.InputText(str, str.Length), 11);
        }
    }
}
