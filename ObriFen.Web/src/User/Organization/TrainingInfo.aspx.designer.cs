namespace ObriFen.Web.User.Organization
{
    public partial class TrainingInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::ObriFen.Web.controls.allHead allHead1;

        protected global::ObriFen.Web.User.Organization.left Left1;

        protected global::System.Web.UI.WebControls.TextBox title;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;

        protected global::System.Web.UI.WebControls.TextBox sxdate;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.CheckBox isflag;

        protected global::System.Web.UI.WebControls.Button addBtn;

        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
