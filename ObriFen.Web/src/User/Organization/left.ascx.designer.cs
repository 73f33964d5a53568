namespace ObriFen.Web.User.Organization
{
    public partial class left
    {
        protected global::System.Web.UI.WebControls.LinkButton exitgo;
    }
}
