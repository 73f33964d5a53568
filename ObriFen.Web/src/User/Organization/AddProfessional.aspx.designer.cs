namespace ObriFen.Web.User.Organization
{
    public partial class AddProfessional
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected left Left1;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator dd;
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.Button UpdatePwd;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
