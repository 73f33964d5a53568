namespace ObriFen.Web.admin.controls
{
    public partial class AddProviceAndCity
    {
        protected global::System.Web.UI.WebControls.TextBox txtProviceName;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.WebControls.TextBox txtCityName;
        protected global::System.Web.UI.WebControls.Button btnCityName;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
