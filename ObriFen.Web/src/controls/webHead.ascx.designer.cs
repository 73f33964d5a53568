namespace ObriFen.Web.controls
{
    public partial class WebHead
    {
        protected global::System.Web.UI.WebControls.Label topStr;
    }
}
