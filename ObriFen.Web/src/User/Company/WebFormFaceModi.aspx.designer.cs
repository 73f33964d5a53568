namespace ObriFen.Web.User.Company
{
    public partial class Face_Template_Modi
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected ComLeft ComLeft1;
        protected global::System.Web.UI.WebControls.TextBox title;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox content;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.Button sendFace;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
