namespace ObriFen.Web.admin
{
    public partial class Notice_Add
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ObriFen.Web.admin.AdminValidate AdminValidate1;

        protected global::System.Web.UI.WebControls.TextBox title;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;

        protected global::System.Web.UI.WebControls.Button addBtn;
    }
}
