/*
 * Admin list of custom labels from YX_CusLabels, paged through Pager and optionally limited to one
 * kind by LabelKindID. The current page comes from the "page" query value. On first load, a
 * request with action=del and a LabelID deletes that label before the list is bound, so the shown
 * list already lacks it. CutString and GetKindName are public helpers that return display text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Web;
using ObriFen.DBUtility;
using ObriFen.TemplateAction;
namespace ObriFen.Web.admin.Templates
{
    public partial class Mo_CusLabelManage : AdminValidatePages
    {
        /// <summary>
        /// A missing or non-numeric page falls back to 1; values such as 0 or -3 parse and are kept
        /// as given.
        /// </summary>
        public int pageIndexNow=1;
        public string ShowPageText = "";
        protected void Page_Load(object sender, EventArgs e)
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

            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request["LabelID"]) && Request["action"] == "del")
                {
                    try
                    {
                        CusLabelDo.DelCusLabel(Request["LabelID"]);
                    }
                    catch { }
                }
                if (!string.IsNullOrEmpty(Request["LabelKindID"]))
                {
                    BindData(Request["LabelKindID"]);
                }
                else
                {
                    BindData("");
                }
            }
        }



        public void BindData(string _where)
        {
            string where = "";
            if (!string.IsNullOrEmpty(_where))
            {
                 // A kind that is not an integer returns before binding, so the list and
                 // ShowPageText stay empty; "5" gives the filter " CusLabel_Kind=5".
                 int kindId;
                 if (!int.TryParse(_where, out kindId))
                 {
                     return;
                 }
                 where = " CusLabel_Kind=" + kindId;
            }
            try
            {
                Pager pager = new Pager();
                CusLabel_List.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransaction, "YX_CusLabels", "CusLabel_ID,CusLabel_Name,CusLabel_Des,CusLabel_Content,CusLabel_Date,CusLabel_Kind", "CusLabel_ID", 20, pageIndexNow, 1, where);
                CusLabel_List.DataBind();
                //下方页码显示
                ShowPageText = pager.PageText("Mo_CusLabelManage.aspx?LabelKindID="+Request["LabelKindID"]);
            }
            catch
            {

            }
        }

        //截字
        public string CutString(string str)
        {
            // ".." is appended to whatever GetLengthAll returns, short text included.
            return WebUtility.GetLengthAll(str, 12) + "..";
        }

        public string GetKindName(string _kindId)
        {
            if (!string.IsNullOrEmpty(_kindId))
            {
                return CusLabelDo.GetSingleLabelKindName(_kindId);
            }
            else
            {
                return "<font color='red'>不详</font>";
            }
        }
    }
}
