namespace ObriFen.Web.admin
{
    public partial class ProfessionalForEidt
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::ObriFen.Web.controls.ProfessionalForEdit ProfessionalForEdit1;
    }
}
