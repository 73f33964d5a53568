namespace ObriFen.admin
{
    public partial class system_Config
    {
        protected global::System.Web.UI.WebControls.Literal i1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ObriFen.Web.admin.AdminValidate AdminValidate1;
        protected global::ObriFen.Web.BasicConfig BasicConfig1;
    }
}
