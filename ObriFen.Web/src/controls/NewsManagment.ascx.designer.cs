namespace ObriFen.Web.controls
{
    public partial class NewsManagment
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
