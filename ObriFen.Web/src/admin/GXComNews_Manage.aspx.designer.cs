namespace ObriFen.Web.admin
{
    public partial class GXComNews_Manage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.Repeater NewsList;
    }
}
