namespace ObriFen.Web.User.Organization
{
    public partial class StudentInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::ObriFen.Web.controls.allHead allHead1;

        protected global::ObriFen.Web.User.Organization.left Left1;

        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.Button Button2;

        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
