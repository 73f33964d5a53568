namespace ObriFen.Web.admin
{
    public partial class InitializationDB
    {
        protected global::System.Web.UI.WebControls.Label msg;
    }
}
