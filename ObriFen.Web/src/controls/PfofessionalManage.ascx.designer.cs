namespace ObriFen.Web.controls
{
    public partial class PfofessionalManage
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
