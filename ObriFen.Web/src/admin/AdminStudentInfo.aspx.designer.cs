namespace ObriFen.Web.admin
{
    public partial class AdminStudentInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.TextBox txtKey;
        protected global::System.Web.UI.WebControls.DropDownList ddlType;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::ObriFen.Web.controls.OtherData OtherData1;
        protected global::System.Web.UI.WebControls.Repeater rptStudent;
        protected global::System.Web.UI.WebControls.HiddenField valuelist;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
