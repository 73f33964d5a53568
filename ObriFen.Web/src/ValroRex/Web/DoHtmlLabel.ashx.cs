/*
 * HTTP handler that takes the sendParam value from the request, turns each "<Q>" marker back into
 * "?", and writes the string returned by GetStringData.GetResultStr as HTML. A missing or empty
 * parameter gives an empty response.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using ObriFen.TemplateAction;


namespace ValroRex.Web
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class DoHtmlLabel : System.Web.IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";

            string SendParam = context.Request["sendParam"];
            if (!string.IsNullOrEmpty(SendParam))
            {
                // For example, "list<Q>id=5" becomes "list?id=5".
                SendParam = SendParam.Replace("<Q>", "?");
                GetStringData getBll = new GetStringData();
                context.Response.Write(getBll.GetResultStr(SendParam));
            }
        }

        /// <summary>
        /// Returning false keeps ASP.NET from reusing this instance for later requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
