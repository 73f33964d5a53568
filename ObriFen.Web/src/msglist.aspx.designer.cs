namespace ObriFen.Web
{
    public partial class msglist
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater msg;
    }
}
