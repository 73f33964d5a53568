namespace ObriFen.Web.admin
{
    public partial class Template_Add
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected TemplateManage TemplateManage1;
    }
}
