namespace ObriFen.Web.controls
{
    public partial class HighSchoolAdmin
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
