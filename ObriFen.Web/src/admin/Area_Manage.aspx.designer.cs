namespace ObriFen.Web.admin
{
    public partial class Area_Manage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::ObriFen.Web.admin.controls.AddProviceAndCity AddProviceAndCity1;
    }
}
