namespace ObriFen.Web.User.Organization
{
    public partial class Inte_admin
    {
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected left left1;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
