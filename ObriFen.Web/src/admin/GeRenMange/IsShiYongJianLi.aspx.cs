/*
 * Sets YX_IsShiYong on one YX_Jianli row from the IsShiYong and YX_ID request values, then
 * redirects to JianliGuanLi.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.BLL;

namespace ObriFen.Web.admin.GeRenMange
{
    public class IsShiYongJianLi : AdminValidatePages
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("../Default.aspx");
            }
            try
            {
                // If either value is not a number, int.Parse throws and the empty catch skips the
                // update, but the redirect below still runs.
                new YX_Jianli().Update("update YX_Jianli set YX_IsShiYong=" + int.Parse(Request.QueryString["IsShiYong"]) + " where YX_ID=" + int.Parse(Request["YX_ID"]));

            }
            catch
            { 
            }
            Response.Redirect("JianliGuanLi.aspx");
        }
    }
}
