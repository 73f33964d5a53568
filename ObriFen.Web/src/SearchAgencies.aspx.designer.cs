namespace ObriFen.Web
{
    public partial class SearchAgencies
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::ObriFen.Web.controls.WebHead allHead1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText keywords;
        protected global::System.Web.UI.WebControls.Repeater comList;
        protected global::System.Web.UI.WebControls.Repeater hihgList;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
