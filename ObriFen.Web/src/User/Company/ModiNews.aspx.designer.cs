namespace ObriFen.Web.User.Company
{
    public partial class ModiNews
    {
        protected global::System.Web.UI.WebControls.TextBox title;
        protected global::System.Web.UI.WebControls.TextBox author;
        protected global::System.Web.UI.WebControls.TextBox keywords;
        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;
        protected global::System.Web.UI.WebControls.TextBox dates;
        protected global::System.Web.UI.WebControls.TextBox hits;
        protected global::System.Web.UI.WebControls.CheckBox ontop;
        protected global::System.Web.UI.WebControls.CheckBox tj;
        protected global::System.Web.UI.WebControls.CheckBox sh;
    }
}
