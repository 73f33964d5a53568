namespace ObriFen.Web.controls
{
    public partial class ProfessionalForEdit
    {
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
    }
}
