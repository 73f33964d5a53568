namespace ObriFen.Web.User.Person
{
    public partial class AddShengQing
    {
        protected global::System.Web.UI.WebControls.Repeater rptJobList;
        protected global::System.Web.UI.WebControls.Repeater rptResume;
        protected global::System.Web.UI.WebControls.Label NoResume;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
        protected global::System.Web.UI.WebControls.TextBox txtTitle;
        protected global::System.Web.UI.WebControls.TextBox txtInfor;
    }
}
