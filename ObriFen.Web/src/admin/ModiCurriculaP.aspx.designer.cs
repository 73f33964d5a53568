namespace ObriFen.Web.admin
{
    public partial class ModiCurriculaP
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.TextBox kckind;
        protected global::System.Web.UI.WebControls.TextBox kcName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator dd;
        protected global::System.Web.UI.WebControls.TextBox kcPrice;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox kcDes;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.CheckBox status;
        protected global::System.Web.UI.WebControls.TextBox kcDate;
        protected global::System.Web.UI.WebControls.Button UpdatePwd;
    }
}
