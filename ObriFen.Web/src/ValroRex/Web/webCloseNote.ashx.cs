/*
 * Serves a small HTML notice page built from the site's basic configuration. The site name goes
 * into the title, and the configured close text goes into a single full-width table cell after
 * ReplaceStr has turned it into HTML-friendly text.
 */
namespace ValroRex.Web
{
    using System;
    using System.Web;
    using System.Web.Services;
    using ObriFen.BLL;

    [WebService(Namespace="http://tempuri.org/"), WebServiceBinding(ConformsTo=WsiProfiles.BasicProfile1_1)]
    public class webCloseNote : IHttpHandler
    {
        public string GetStr()
        {
            VelvilixConfig config = new VelvilixConfig();
            // ReplaceStr runs over the close text with the closing tags appended. Those tags hold
            // no %20, apostrophe or line break, so only the text itself changes.
            string str = "<html><head><title>" + config.GetBasicConfig().webName + "网站信息提示!</title><body><table border=1 bgcolor=#E7E7E7 bordercolor=#DDDDDD style=border-collapse:collapse  align=center cellpadding=0 cellspacing=0 width=\"100%\" valign=top><tr><td valign=top>" + this.ReplaceStr(config.GetBasicConfig().closeRead + "</td></tr></table></body></html>");
            return str;
        }

        public string ReplaceStr(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                try
                {
                    // Each \r and each \n becomes its own <br>, so a CRLF line ending yields two
                    // breaks. Null or empty input is returned as it is.
                    str = str.Replace("%20", "").Replace("'", "&#39").Replace("\n", "<br>").Replace("\r", "<br>");
                }
                catch
                {
                }
            }
            return str;
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";
            context.Response.Write(this.GetStr());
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
