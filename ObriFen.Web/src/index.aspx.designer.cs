public partial class Web_admin_index
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.LinkButton exit;
    protected global::System.Web.UI.WebControls.Literal lbluser;
}
