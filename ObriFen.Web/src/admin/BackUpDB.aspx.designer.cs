namespace ObriFen.Web.admin
{
    public partial class BackUpDB
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.TextBox txtBackFileName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
