namespace ObriFen.Web.admin
{
    public partial class CityManage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ObriFen.Web.admin.AdminValidate AdminValidate1;

        protected global::System.Web.UI.WebControls.GridView GridView_Class;
    }
}
