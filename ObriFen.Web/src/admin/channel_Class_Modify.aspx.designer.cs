namespace ObriFen.Web.admin
{
    public partial class Channel_Class_Modify
    {
        protected global::System.Web.UI.WebControls.Label Class_Channel;
        protected global::System.Web.UI.WebControls.Label Class_Kind;
        protected global::System.Web.UI.WebControls.TextBox Class_Name;
        protected global::System.Web.UI.WebControls.TextBox Class_Des;
        protected global::System.Web.UI.WebControls.Label Parent_ID;
        protected global::System.Web.UI.WebControls.Label Class_Id;
        protected global::System.Web.UI.WebControls.Label Class_Depth;
    }
}
