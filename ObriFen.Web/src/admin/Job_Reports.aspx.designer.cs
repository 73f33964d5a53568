namespace ObriFen.Web.admin
{
    public partial class Job_Reports
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.Label comName;
        protected global::System.Web.UI.WebControls.Label FnoNum;
        protected global::System.Web.UI.WebControls.Label FingNum;
        protected global::System.Web.UI.WebControls.Label FendNum;
        protected global::System.Web.UI.WebControls.Label FpauseNum;
        protected global::System.Web.UI.WebControls.Label FoverNum;
        protected global::System.Web.UI.WebControls.Label jobTNum;
        protected global::System.Web.UI.WebControls.Label jobToNum;
    }
}
