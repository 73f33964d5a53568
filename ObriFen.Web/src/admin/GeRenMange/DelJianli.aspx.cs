/*
 * Deletes the resume row whose YX_ID arrives in the request and then redirects to
 * JianliGuanLi.aspx. A non-numeric id, or any error from Delete, is caught and ignored, so the
 * redirect happens in every case.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.BLL;

namespace ObriFen.Web.admin.GeRenMange
{
  public partial class DelJianli : AdminValidatePages
  {
    protected void Page_Load(object sender, System.EventArgs e)
    {
      if (Session["admin"] == null)
      {
        alert.RedirectUrl("../Default.aspx");
      }
      try
      {

        YX_Jianli bll = new YX_Jianli();
        // A missing YX_ID converts to 0 instead of throwing.
        bll.Delete(Convert.ToInt32(Request["YX_ID"]));

      }
      catch
      { }
      Response.Redirect("JianliGuanLi.aspx");
    }
  }
}
