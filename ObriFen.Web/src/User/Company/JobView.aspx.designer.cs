namespace ObriFen.Web.User.Company
{
    public partial class JobView
    {
        protected global::System.Web.UI.WebControls.Label comDes;
        protected global::System.Web.UI.WebControls.Label jobDes;
        protected global::System.Web.UI.WebControls.Label jobEndDate;
        protected global::System.Web.UI.WebControls.Label jobJY;
        protected global::System.Web.UI.WebControls.Label jobKind;
        protected global::System.Web.UI.WebControls.Label jobLinkInfo;
        protected global::System.Web.UI.WebControls.Label jobManNum;
        protected global::System.Web.UI.WebControls.Label jobName;
        protected global::System.Web.UI.WebControls.Label jobNL;
        protected global::System.Web.UI.WebControls.Label jobStartDate;
        protected global::System.Web.UI.WebControls.Label jobXL;
        protected global::System.Web.UI.WebControls.Label jodbYY;
        protected global::System.Web.UI.WebControls.Label otherDes;
    }
}
