namespace ObriFen.Web.User.Person
{
    public partial class AddShouChang
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
