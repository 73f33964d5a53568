namespace ObriFen.Web.controls
{
    public partial class ProfessionalMangment
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
