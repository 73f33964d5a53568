namespace ObriFen.Web.User.Company
{
    public partial class Job_Reports
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected ComLeft ComLeft1;
        protected global::System.Web.UI.WebControls.Label FnoNum;
        protected global::System.Web.UI.WebControls.Label FingNum;
        protected global::System.Web.UI.WebControls.Label FendNum;
        protected global::System.Web.UI.WebControls.Label FpauseNum;
        protected global::System.Web.UI.WebControls.Label FoverNum;
        protected global::System.Web.UI.WebControls.Label jobTNum;
        protected global::System.Web.UI.WebControls.Label jobToNum;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
