namespace ObriFen.Web
{
    public partial class Navigator
    {
        protected global::System.Web.UI.WebControls.DataList DataList1;
    }
}
