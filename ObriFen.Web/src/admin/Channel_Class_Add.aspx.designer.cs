namespace ObriFen.Web.admin
{
    public partial class Channel_Class_Add
    {
        protected global::System.Web.UI.WebControls.Label ChannelID_Text;
        protected global::System.Web.UI.WebControls.TextBox ClassName_Text;
        protected global::System.Web.UI.WebControls.TextBox ClassDes_Text;
        protected global::System.Web.UI.WebControls.DropDownList ParentID_List;
    }
}
