namespace ObriFen.Web.User.Organization
{
    public partial class WebFormProM
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected left Left1;
        protected global::ObriFen.Web.controls.PfofessionalManage PfofessionalManage1;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
