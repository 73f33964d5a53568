namespace ObriFen.Web.admin.GeRenMange
{
    public partial class JobBookMark
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.Repeater rptJobBookmark;
        protected global::System.Web.UI.WebControls.HiddenField valuelist;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
