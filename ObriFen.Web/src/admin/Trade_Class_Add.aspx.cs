/*
 * Adds a trade class named in the tradeName box through Trade_Class.Class_Add, then goes to
 * Trade_Info.aspx.
 */
namespace ObriFen.Web.admin
{
    using Common;
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ObriFen.BLL;
    using ObriFen.Web;

    public class Trade_Class_Add : Page
    {
        protected Button addBtn;
        protected AdminValidate AdminValidate1;
        protected HtmlForm form1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox tradeName;

        protected void addBtn_Click(object sender, EventArgs e)
        {
            Trade_Class trade_Class = new Trade_Class();
            // An empty name does nothing; the result of Class_Add is not checked, so the page
            // moves to Trade_Info.aspx after every call.
            if (!string.IsNullOrEmpty(this.tradeName.Text.ToString()))
            {
                trade_Class.Class_Add(this.tradeName.Text.ToString());
                ObriFen.Common.alert.GoHref("Trade_Info.aspx");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The page derives from Page, so it checks the admin session itself; without one it
            // goes to Default.aspx.
            if (base.Session["admin"] == null)
            {
                ObriFen.Common.alert.RedirectUrl("Default.aspx");
            }
            if (!base.Page.IsPostBack)
            {
                WebUtility.WebControlOnblur(this.tradeName);
            }
        }
    }
}
