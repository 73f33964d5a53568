namespace ObriFen.Web.admin
{
    public partial class ComModiPWD
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.Label msg;
        protected global::System.Web.UI.WebControls.Label userName_text;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword newPwd_text;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword newPwdBak_text;
        protected global::System.Web.UI.WebControls.Button editPwdBtn;
    }
}
