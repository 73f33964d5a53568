namespace ObriFen.Web.User.Organization
{
    public partial class Inter_reg
    {
        protected global::System.Web.UI.WebControls.Label errMsg;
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
    }
}
