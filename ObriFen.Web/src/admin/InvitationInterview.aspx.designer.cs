namespace ObriFen.Web.admin
{
    public partial class InvitationInterview
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.Repeater rptII;
        protected global::System.Web.UI.WebControls.HiddenField valuelist;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
