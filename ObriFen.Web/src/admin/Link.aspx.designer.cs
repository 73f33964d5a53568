namespace ObriFen.Web.admin
{
    public partial class Link
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
    }
}
