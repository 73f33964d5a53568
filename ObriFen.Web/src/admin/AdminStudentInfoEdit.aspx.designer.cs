namespace ObriFen.Web.admin
{
    public partial class AdminStudentInfoEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.TextBox txtUserID;
        protected global::System.Web.UI.WebControls.TextBox txtType;
        protected global::FredCK.FCKeditorV2.FCKeditor txtStudentInfo;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button back;
    }
}
