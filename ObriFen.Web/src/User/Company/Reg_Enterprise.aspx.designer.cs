namespace ObriFen.Web.User.Company
{
    public partial class Reg_Enterprise
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected global::System.Web.UI.WebControls.TextBox regUserName_text;
        protected global::System.Web.UI.WebControls.Label errMsg;
        protected global::System.Web.UI.WebControls.TextBox regPassword_text;
        protected global::System.Web.UI.WebControls.TextBox regPasswordBak_text;
        protected global::System.Web.UI.WebControls.TextBox regComName_text;
        protected global::System.Web.UI.WebControls.TextBox regAddr_text;
        protected global::System.Web.UI.WebControls.TextBox regPhone_text;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox regLinkName_text;
        protected global::System.Web.UI.WebControls.TextBox regEmail_text;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.Label emailVailDate;
        protected global::System.Web.UI.WebControls.Panel ValiDateQ1;
        protected global::System.Web.UI.WebControls.Label lblQ_1;
        protected global::System.Web.UI.WebControls.TextBox txtA_1;
        protected global::System.Web.UI.WebControls.Label lblVQ1;
        protected global::System.Web.UI.WebControls.Panel ValiDateQ2;
        protected global::System.Web.UI.WebControls.Label lblQ_2;
        protected global::System.Web.UI.WebControls.TextBox txtA_2;
        protected global::System.Web.UI.WebControls.Label lblVQ2;
        protected global::System.Web.UI.WebControls.Panel ValiDateQ3;
        protected global::System.Web.UI.WebControls.Label lblQ_3;
        protected global::System.Web.UI.WebControls.TextBox txtA_3;
        protected global::System.Web.UI.WebControls.Label lblVQ3;
        protected global::System.Web.UI.WebControls.TextBox txtCheckCode;
        protected global::System.Web.UI.WebControls.Label lblCheckcode;
        protected global::System.Web.UI.WebControls.Button regComBtn;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
