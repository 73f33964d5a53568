namespace ObriFen.Web.admin.GeRenMange
{
  public partial class DelJianli
  {
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
  }
}
