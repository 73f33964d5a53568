namespace ObriFen.Web.User.Company
{
    public partial class jobCount
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
