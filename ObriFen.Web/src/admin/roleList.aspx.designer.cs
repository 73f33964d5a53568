namespace ObriFen.Web.admin
{
    public partial class roleList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.Label uname;
        protected global::System.Web.UI.WebControls.CheckBoxList roles;
        protected global::System.Web.UI.WebControls.Button modiBtn;
    }
}
