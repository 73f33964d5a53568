namespace ObriFen.Web
{
    public partial class AddAdministrator
    {
        protected global::System.Web.UI.WebControls.TextBox adminRealName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.RadioButtonList adminSex;

        protected global::System.Web.UI.WebControls.TextBox adminPassword;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;

        protected global::System.Web.UI.WebControls.TextBox adminPasswordAgain;

        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.RadioButtonList adminLogin;

        protected global::System.Web.UI.WebControls.Button adminAdd;

        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
