namespace ObriFen.Web.admin
{
    public partial class Channel_Class_Change
    {
        protected global::System.Web.UI.WebControls.Literal i1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.ListBox ClassList;
        protected global::System.Web.UI.WebControls.ImageButton changeBtn;
        protected global::System.Web.UI.WebControls.ImageButton changeResetBtn;
    }
}
