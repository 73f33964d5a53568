namespace ObriFen.Web.admin.Templates
{
    public partial class Mo_ModiNameDes
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label msg;
        protected global::System.Web.UI.WebControls.TextBox ProgrammeName;
        protected global::System.Web.UI.WebControls.TextBox ProgrammeDes;
        protected global::System.Web.UI.WebControls.Button ModiBtn;
    }
}
