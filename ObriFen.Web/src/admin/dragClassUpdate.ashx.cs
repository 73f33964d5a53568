/*
 * Changes a channel class's parent through VelvilixChannelClass.UpdateChannelClassSimple and
 * answers with one character in the response body. It acts only when an admin session value exists
 * and Class_ID, Parent_ID and Channel_ID are all non-empty. IRequiresSessionState is what gives
 * the handler access to Session.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using ObriFen.BLL;

namespace ObriFen.Web.admin
{
  [WebService(Namespace = "http://tempuri.org/")]
  [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
  public class dragClassUpdate : IHttpHandler, System.Web.SessionState.IRequiresSessionState
  {

    public void ProcessRequest(HttpContext context)
    {
      context.Response.ContentType = "text/html";
      if (context.Session["admin"] != null && !string.IsNullOrEmpty(context.Request["Class_ID"]) && !string.IsNullOrEmpty(context.Request["Parent_ID"]) && !string.IsNullOrEmpty(context.Request["Channel_ID"]))
      {
        int uptype = Update_Class(context.Request["Class_ID"].ToString(), context.Request["Parent_ID"].ToString(), context.Request["Channel_ID"].ToString());
        // Result 0 is written as "1" and result 2 as "2". Every other result, a missing session or
        // a missing parameter is written as "0".
        if (uptype == 0)
        {
          context.Response.Write("1");
        }
        else if (uptype == 2)
        {
          context.Response.Write("2");
        }
        else
        {
          context.Response.Write("0");
        }
      }
      else
      {
        context.Response.Write("0");
      }
    }
    public int Update_Class(string Class_ID, string Parent_ID, string Channel_ID)
    {
      VelvilixChannelClass myc = new VelvilixChannelClass();
      return myc.UpdateChannelClassSimple(Class_ID, Parent_ID, Channel_ID);
    }
    public bool IsReusable
    {
      get
      {
        // False makes ASP.NET create a new handler instance for each request.
        return false;
      }
    }
  }
}
