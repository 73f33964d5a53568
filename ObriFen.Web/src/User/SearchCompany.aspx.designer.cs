namespace ObriFen.Web.User
{
    public partial class SearchCompany
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ObriFen.Web.controls.WebHead WebHead1;

        protected global::System.Web.UI.WebControls.Repeater Repeater1;

        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
