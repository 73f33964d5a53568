namespace ObriFen.Web.User.Company
{
    public partial class Job_Template_Manage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ObriFen.Web.controls.allHead allHead1;

        protected ComLeft ComLeft1;

        protected global::System.Web.UI.WebControls.Repeater jobList;

        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
