namespace ObriFen.Web.controls
{
    public partial class UserCount
    {
        protected global::System.Web.UI.WebControls.Label qyusers;
    }
}
