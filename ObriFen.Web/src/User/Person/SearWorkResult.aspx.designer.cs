namespace ObriFen.Web.User.Person
{
    public partial class SearWorkResult
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected GeRenLeft GeRenLeft1;
        protected TuiChu TuiChu1;
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
