namespace ObriFen.Web.User.Organization
{
    public partial class Curricula
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected left Left1;
        protected global::System.Web.UI.WebControls.DropDownList kckind;
        protected global::System.Web.UI.WebControls.TextBox kcName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator dd;
        protected global::System.Web.UI.WebControls.TextBox kcPrice;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox kcDes;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.CheckBox status;
        protected global::System.Web.UI.WebControls.TextBox kcDate;
        protected global::System.Web.UI.WebControls.Button UpdatePwd;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
