/*
 * Lists resume records from the YX_JianliSC table for the logged-in company, one page at a time,
 * and fills the text used for page navigation. Page_Load reads the page number from the query
 * string before BindData runs, because BindData hands that number to the pager.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObriFen.BLL;
using ObriFen.DBUtility;
using ObriFen.Model;

namespace ObriFen.Web.User.Company
{
    public partial class JLShouC : PageBase
    {
        /// <summary>
        /// Current page number, taken from ?page=; a missing value, a non-numeric one or one too
        /// large for an int gives 1, e.g. ?page=abc shows page 1.
        /// </summary>
        public int pageIndexNow = 1;
        /// <summary>
        /// Pager navigation text set by BindData; it stays empty if binding throws, because the
        /// catch there swallows every error.
        /// </summary>
        public string ShowPageText = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
                }
                catch { pageIndexNow = 1; }
            }
            else { pageIndexNow = 1; }
            if (!Page.IsPostBack)
                BindData(userid);
        }

        public void BindData(string _comId)
        {
            try
            {

                // Filter passed to the pager: rows whose Com_ID equals the given id and whose
                // ComType is 0.
                string where = " Com_ID=" + _comId + " and ComType=0";
                Pager p = new Pager();
                JLListSc.DataSource = p.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_JianliSC", "*", "YX_ID", 15, pageIndexNow, 1, where);
                JLListSc.DataBind();
                ShowPageText = p.PageText("JLShouC.aspx");
            }
            catch { }
        }
        /// <summary>
        /// 简历管理，显示性别
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public string ShowSex(string flag)
        {
            string s = "";
            // Only the exact string "1" gives the male label; any other value, including null or
            // "0", gives the female label.
            if (flag == "1")
                s = "男";
            else
                s = "女";
            return s;

        }
    }
}
