namespace ObriFen.Web.admin
{
    public partial class Trade_Info
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected AdminValidate AdminValidate1;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.GridView GridView_Class;
    }
}
