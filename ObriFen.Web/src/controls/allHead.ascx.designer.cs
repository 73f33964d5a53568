namespace ObriFen.Web.controls
{
    public partial class allHead
    {
        protected global::System.Web.UI.WebControls.Label topStr;
    }
}
