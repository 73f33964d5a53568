namespace ObriFen.Web
{
    public partial class ChannelMange
    {
        protected global::System.Web.UI.WebControls.Label notice;

        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
