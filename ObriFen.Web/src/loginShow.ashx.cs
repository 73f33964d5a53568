/*
 * HTTP handler that tells, in plain text, whether the caller is logged in as a given kind of user.
 * The loginType request value picks which cookie slot checkShowType reads. The reply is "1" when
 * that slot holds a non-empty userid, and "0" otherwise, including when loginType is missing or
 * not recognised.
 */
namespace ObriFen.Web
{
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using ObriFen.BLL;

    [WebService(Namespace="http://tempuri.org/"), WebServiceBinding(ConformsTo=WsiProfiles.BasicProfile1_1)]
    public class loginShow : IHttpHandler
    {
        /// <summary>
        /// "person" reads cookie slot 1, "com" slot 2 and "other" slot 3; for example,
        /// loginType=com with a userid in slot 2 returns "1".
        /// </summary>
        public string checkShowType(string _type)
        {
            string str = "0";
            string str2 = _type;
            if (str2 != null)
            {
                if (!(str2 == "person"))
                {
                    if (str2 == "com")
                    {
                        if (!string.IsNullOrEmpty(ObriFen.BLL.Cookie.getCookie(2, "userid")))
                        {
                            str = "1";
                        }
                        return str;
                    }
                    if (str2 == "other")
                    {
                        if (!string.IsNullOrEmpty(ObriFen.BLL.Cookie.getCookie(3, "userid")))
                        {
                            str = "1";
                        }
                        return str;
                    }
                    return str;
                }
                if (!string.IsNullOrEmpty(ObriFen.BLL.Cookie.getCookie(1, "userid")))
                {
                    str = "1";
                }
            }
            return str;
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            if (!string.IsNullOrEmpty(context.Request["loginType"]))
            {
                context.Response.Write(this.checkShowType(context.Request["loginType"]));
            }
            else
            {
                context.Response.Write("0");
            }
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request instead of
        /// reusing one.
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
