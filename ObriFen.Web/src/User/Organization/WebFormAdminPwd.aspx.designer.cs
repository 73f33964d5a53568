namespace ObriFen.Web.User.Organization
{
    public partial class EditorPwd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected left left1;
        protected global::System.Web.UI.WebControls.TextBox txtusername;
        protected global::System.Web.UI.WebControls.TextBox txtPwd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.TextBox txtNewPwd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtNewPwd2;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.Button UpdatePwd;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
