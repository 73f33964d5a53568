namespace ObriFen.Web.admin
{
    public partial class EditTemplate1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;
        protected global::System.Web.UI.WebControls.Button SaveTemplate;
        protected global::System.Web.UI.WebControls.Button RestoreTemplate;
    }
}
