namespace ObriFen.Web.admin.Other
{
    public partial class TypeManage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected AdminValidate AdminValidate1;

        protected global::System.Web.UI.WebControls.Repeater rptTypeManage;
    }
}
