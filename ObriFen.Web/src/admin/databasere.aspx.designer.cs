namespace ObriFen.Web.admin
{
    public partial class databasere
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
