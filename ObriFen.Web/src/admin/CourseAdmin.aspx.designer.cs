namespace ObriFen.Web.admin
{
    public partial class CourseAdmin
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::ObriFen.Web.controls.CourseAdmin CourseAdmin1;
    }
}
