/*
 * HTTP handler that deletes a channel class when a logged-in administrator calls it with Class_ID
 * and action=del. ProcessRequest filters the parameters through WebUtility.InputText and calls
 * Delete_Class. Delete_Class asks VelvilixChannelClass to delete the class, then either sends the
 * browser back to the referring page or shows an alert.
 */
using System.Web;
using System.Web.Services;
using ObriFen.BLL;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    /// <summary>
    /// Channel_Class_Del 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Channel_Class_Del : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // Session is available here because the handler implements IRequiresSessionState.
            if (context.Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (context.Request["Class_ID"] != "" && context.Request["action"] != "")
            {
                // Appending "ok" lets a null parameter compare as a string. The condition requires
                // a Class_ID that does not filter down to nothing and an action of exactly "del".
                if (WebUtility.InputText(context.Request["Class_ID"] + "ok", (context.Request["Class_ID"] + "ok").ToString().Length) != "ok" && context.Request["action"]+"ok" == "delok")
                {
                    Delete_Class(WebUtility.InputText(context.Request["Class_ID"].ToString(), context.Request["Class_ID"].ToString().Length),context.Request["action"].ToString());
                }
            }
        }

        public bool IsReusable
        {
            get
            {
                // Not reusable, so ASP.NET creates a new handler instance for each request.
                return false;
            }
        }
        #region 删除分类
        public void Delete_Class(string ClassId, string action)
        {
            if (ClassId != "" && action == "del")
            {
                //用方法删除
                VelvilixChannelClass yx = new VelvilixChannelClass();
                
                // A result of 0 means deleted and returns to the referring page. A result of 1
                // means the class still has subclasses, and any other value is reported as an
                // error.
                if (yx.DeleteChannelClass(ClassId) == 0)
                {
                    HttpContext.Current.Response.Redirect(HttpContext.Current.Request.UrlReferrer.ToString());
                }
                else if (yx.DeleteChannelClass(ClassId) == 1)
                {
                    
                    alert.show("对不起！该分类下有子分类，不能删除，删除失败！");
                }
                else
                    alert.show("出现异常！删除失败！");
            }
        }
        #endregion

    }
}
