namespace ObriFen.Web.admin.InforChannel
{
    public partial class CTAdd
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlChannelName;
        protected global::System.Web.UI.WebControls.DropDownList ddlType;
        protected global::System.Web.UI.WebControls.TextBox txtContent;
        protected global::System.Web.UI.WebControls.Button submit;
    }
}
