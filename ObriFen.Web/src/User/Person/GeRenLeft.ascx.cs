namespace ObriFen.Web.User.Person
{
    /// <summary>
    /// 个人会员菜单
    /// </summary>
    public partial class GeRenLeft : System.Web.UI.UserControl
    {
    }
}
