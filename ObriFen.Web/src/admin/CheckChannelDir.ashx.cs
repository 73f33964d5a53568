/*
 * HTTP handler that answers a channel directory check with a bare "1" or "0" in the response body.
 * An empty Dir answers "1" without any lookup. Otherwise the answer is "1" when
 * VelvilixChannel.GetChannelDir returns true and "0" when it returns false.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using ObriFen.Model;
using ObriFen.BLL;
namespace ObriFen.Web.admin
{
    /// <summary>
    /// CheckChannelDir 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class CheckChannelDir : System.Web.IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";
            if (context.Request["Dir"] != "")
            {
                VelvilixChannel bll = new VelvilixChannel();
              if (bll.GetChannelDir(context.Request["Dir"]))
                {
                    context.Response.Write("1");
                }
                else
                {
                    context.Response.Write("0");
                }
            }
            else
            {
                 context.Response.Write("1");
            }
        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler instance for each request.
                return false;
            }
        }
    }
}
