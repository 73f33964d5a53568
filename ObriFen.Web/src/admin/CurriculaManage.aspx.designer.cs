namespace ObriFen.Web.admin
{
    public partial class CurriculaManage
    {
        protected global::System.Web.UI.WebControls.TextBox txtKey;
        protected global::System.Web.UI.WebControls.DropDownList ddlType;
        protected global::ObriFen.Web.controls.OtherData OtherData1;
        protected global::System.Web.UI.WebControls.HiddenField valuelist;
        protected global::System.Web.UI.WebControls.Repeater NewsList;
    }
}
