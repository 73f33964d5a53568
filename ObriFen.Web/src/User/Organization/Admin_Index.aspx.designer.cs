namespace ObriFen.Web.User.Organization
{
    public partial class Admin_Index
    {
        protected global::System.Web.UI.WebControls.Label userName;
        protected global::System.Web.UI.WebControls.Label zwNum;
        protected global::System.Web.UI.WebControls.Label qzNum;
        protected global::System.Web.UI.WebControls.Label newsNum;
        protected global::System.Web.UI.WebControls.Repeater zwList;
        protected global::System.Web.UI.WebControls.Repeater renc;
    }
}
