namespace ObriFen.Web.admin.Other
{
    public partial class TypeOperation
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ObriFen.Web.admin.AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::FredCK.FCKeditorV2.FCKeditor txtTypeContent;
        protected global::System.Web.UI.WebControls.TextBox txtTypeID;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator1;
        protected global::System.Web.UI.WebControls.CheckBoxList roles;
        protected global::System.Web.UI.WebControls.RadioButtonList rbtReg;
        protected global::System.Web.UI.WebControls.RadioButtonList rbtFalg;
        protected global::FredCK.FCKeditorV2.FCKeditor txtRegDesc;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
