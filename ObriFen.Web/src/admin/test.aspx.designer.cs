namespace ObriFen.Web.admin
{
    public partial class test
    {
        protected global::System.Web.UI.WebControls.Literal i1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ObriFen.Web.admin.AdminValidate AdminValidate1;
    }
}
