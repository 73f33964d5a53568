namespace ObriFen.Web.User.Organization
{
    public partial class ModiNews
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected left left1;
        protected global::System.Web.UI.WebControls.TextBox title;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator dd;
        protected global::System.Web.UI.WebControls.TextBox author;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox keywords;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;
        protected global::System.Web.UI.WebControls.TextBox dates;
        protected global::System.Web.UI.WebControls.TextBox hits;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.CheckBox ontop;
        protected global::System.Web.UI.WebControls.CheckBox tj;
        protected global::System.Web.UI.WebControls.CheckBox sh;
        protected global::System.Web.UI.WebControls.Button UpdateBtn;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
