namespace ObriFen.Web.User.Person
{
    public partial class TuiChu
    {
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    }
}
