namespace ObriFen.Web
{
    public partial class onlineMsg
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox msguser;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator msgusercheck;
        protected global::System.Web.UI.WebControls.TextBox tel;
        protected global::System.Web.UI.WebControls.TextBox other;
        protected global::System.Web.UI.WebControls.TextBox msg;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator msgcheck;
        protected global::System.Web.UI.WebControls.Button addmsgBtn;
    }
}
