/*
 * Admin endpoint for articles. When actionDel is del, it deletes the article named by articleId.
 * Otherwise it hands articleId, action and typeId to VelvilixArticle.Action_Article. In both cases
 * it sends the browser back to the referring page on success. Implementing IRequiresSessionState
 * is what makes the admin session value readable here.
 */
namespace ObriFen.Web.admin
{
    using System.Web;
    using System.Web.Services;
    using ObriFen.BLL;
    using ObriFen.Common;
    using ObriFen.DBUtility;

    [WebService(Namespace="http://tempuri.org/"), WebServiceBinding(ConformsTo=WsiProfiles.BasicProfile1_1)]
    public class Article_Action : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        public void Action_Article(string articleId, string action, string typeId)
        {
            // All three values must be non-empty. Any exception from the business call is
            // swallowed, so the caller redirects whether or not the call succeeded.
            if ((!string.IsNullOrEmpty(articleId) && !string.IsNullOrEmpty(action)) && !string.IsNullOrEmpty(typeId))
            {
                VelvilixArticle article = new VelvilixArticle();
                try
                {
                    article.Action_Article(articleId, action, typeId);
                }
                catch
                {
                }
            }
        }

        public void Action_Articles(string articleId)
        {
            try
            {
                if (!string.IsNullOrEmpty(articleId))
                {
                    // Only a return value of exactly 1 counts as success. Any other value shows
                    // the failure alert instead of redirecting.
                    if (new VelvilixArticle().Del_Article(articleId) == 1)
                    {
                        HttpContext.Current.Response.Redirect(HttpContext.Current.Request.UrlReferrer.ToString());
                    }
                    else
                    {
                        alert.show("出现异常！删除失败！");
                    }
                }
            }
            catch
            {
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";
            // The admin login is read from the session key admin.
            if (context.Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (context.Request["actionDel"] == "del")
            {
                if (context.Request["articleId"] != "")
                {
                    this.Action_Articles(context.Request["articleId"]);
                }
            }
            else if ((((context.Request["articleId"] != "") && (context.Request["action"] != "")) && (context.Request["typeId"] != "")) && (WebUtility.InputText((context.Request["articleId"] + "ok").ToString(), (context.Request["articleId"] + "ok").ToString().Length) != "ok"))
            {
                // The branch above also requires that the filtered articleId with "ok" appended
                // does not come back as exactly "ok". Here the id is filtered again before use,
                // while action and typeId are passed on unfiltered.
                this.Action_Article(WebUtility.InputText(context.Request["articleId"].ToString(), context.Request["articleId"].ToString().Length), context.Request["action"].ToString(), context.Request["typeId"].ToString());
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.UrlReferrer.ToString());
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
