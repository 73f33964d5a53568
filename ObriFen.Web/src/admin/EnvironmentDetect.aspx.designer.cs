namespace ObriFen.Web.admin
{
    public partial class EnvironmentInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.TextBox other;
        protected global::System.Web.UI.WebControls.Button checkBtn;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Label checkok;
        protected global::System.Web.UI.WebControls.Label netV;
        protected global::System.Web.UI.WebControls.Label MachineName;
        protected global::System.Web.UI.WebControls.Label LOCAL_ADDR;
        protected global::System.Web.UI.WebControls.Label SERVER_NAME;
        protected global::System.Web.UI.WebControls.Label SERVER_PORT;
        protected global::System.Web.UI.WebControls.Label ServerDateTime;
        protected global::System.Web.UI.WebControls.Label SERVER_SOFTWARE;
        protected global::System.Web.UI.WebControls.Label ScriptTimeout;
        protected global::System.Web.UI.WebControls.Label APPL_PHYSICAL_PATH;
        protected global::System.Web.UI.WebControls.Label ServerView;
        protected global::System.Web.UI.WebControls.Label runtime;
        protected global::System.Web.UI.WebControls.Label OS;
        protected global::System.Web.UI.WebControls.Label access;
        protected global::System.Web.UI.WebControls.Label fso;
        protected global::System.Web.UI.WebControls.Label sendmail;
        protected global::System.Web.UI.WebControls.Label jmail;
        protected global::System.Web.UI.WebControls.Label aspemail;
        protected global::System.Web.UI.WebControls.Label lyupload;
        protected global::System.Web.UI.WebControls.Label aspupload;
        protected global::System.Web.UI.WebControls.Label aspcn;
        protected global::System.Web.UI.WebControls.Label sessioncount;
        protected global::System.Web.UI.WebControls.Label appcount;
        protected global::System.Web.UI.WebControls.Label fast;
    }
}
