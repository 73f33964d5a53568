namespace ObriFen.Web.User.Organization
{
    public partial class AddNews
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected left left1;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator dd;
        protected global::System.Web.UI.WebControls.TextBox TextBox3;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;
        protected global::System.Web.UI.WebControls.TextBox TextBox4;
        protected global::System.Web.UI.WebControls.TextBox TextBox5;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox2;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox3;
        protected global::System.Web.UI.WebControls.Button UpdatePwd;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
