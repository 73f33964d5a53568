namespace ObriFen.Web.admin.Individual
{
    public partial class UpdateEmail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected global::ObriFen.Web.User.Person.GeRenLeft GeRenLeft1;
        protected global::ObriFen.Web.User.Person.TuiChu TuiChu1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
