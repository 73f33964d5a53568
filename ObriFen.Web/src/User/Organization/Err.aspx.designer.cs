namespace ObriFen.Web.User.Organization
{
    public partial class Err
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ObriFen.Web.controls.allHead allHead1;

        protected global::System.Web.UI.WebControls.LinkButton exitBtn;

        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
