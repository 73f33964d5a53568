/*
 * HTTP handler that sets a training client's status through Training.updatestatus using the
 * clientId and status query values. It transfers to CourseAdmin.aspx when a positive count comes
 * back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;
namespace ObriFen.Web.admin
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Handler1 : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            if (context.Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            String clientID = context.Request.QueryString["clientId"];
            String status = context.Request.QueryString["status"];
            ObriFen.BLL.Training bg = new ObriFen.BLL.Training();

            int s = bg.updatestatus(clientID, status);
            if (s > 0)
            {
                // When the count is zero or less, nothing is written, so the plain-text reply
                // stays empty.
                context.Server.Transfer("CourseAdmin.aspx");

            }


        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }


    }
}
