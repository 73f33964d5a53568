namespace ObriFen.Web.User.Organization
{
    public partial class CurriculaManage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ObriFen.Web.controls.allHead allHead1;

        protected global::ObriFen.Web.User.Organization.left Left1;

        protected global::System.Web.UI.WebControls.Repeater NewsList;

        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
