namespace ObriFen.Web.admin
{
    public partial class Admin_Modify
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected AdminValidate AdminValidate1;

        protected modifUser modifUser1;
    }
}
