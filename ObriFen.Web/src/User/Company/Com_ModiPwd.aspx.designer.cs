namespace ObriFen.Web.User.Company
{
    public partial class Com_ModiPwd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected ComLeft ComLeft1;
        protected global::System.Web.UI.WebControls.Label msg;
        protected global::System.Web.UI.WebControls.Label userName_text;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword newPwd_text;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword newPwdBak_text;
        protected global::System.Web.UI.WebControls.Button editPwdBtn;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
