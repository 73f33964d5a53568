namespace ObriFen.Web.controls
{
    public partial class INTERUSERCONTROL
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
