namespace ObriFen.Web.User
{
    public partial class FindNo
    {
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.DropDownList ddltype;
    }
}
