namespace ObriFen.Web.admin.InforChannel
{
    public partial class ChannelManage
    {
        protected global::System.Web.UI.WebControls.Repeater rptChannel;
        protected global::System.Web.UI.WebControls.HiddenField valuelist;
        protected global::System.Web.UI.WebControls.Button Button3;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
