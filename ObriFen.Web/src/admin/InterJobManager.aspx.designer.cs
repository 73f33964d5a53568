namespace ObriFen.Web.admin
{
    public partial class InterJobManager
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ObriFen.Web.admin.AdminValidate AdminValidate1;

        protected global::ObriFen.Web.controls.InterJobManager1 InterJobManager11;
    }
}
