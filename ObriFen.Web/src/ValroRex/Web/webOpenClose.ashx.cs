/*
 * Returns a script statement chosen by the site's isOpen setting. The statement is either a
 * redirect to a closure page, a notice table built from closeRead, or nothing.
 */
using System;
using System.Web;
using System.Web.Services;

namespace ValroRex.Web
{
    /// <summary>
    /// webOpenClose 的摘要说明
    /// </summary>
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [WebService(Namespace = "http://tempuri.org/")]
    public class webOpenClose : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";
            context.Response.Write(GetStr());
        }

        public string GetStr()
        {
            string WebInfo = "";
            ObriFen.BLL.VelvilixConfig bll = new ObriFen.BLL.VelvilixConfig();
            int isOpen = bll.GetBasicConfig().isOpen;
            string closeReadStr = ReplaceStr(bll.GetBasicConfig().closeRead);
            string webUr = bll.GetBasicConfig().webUrl;

            // Case 0 redirects to webUrl plus "webCloseNote.ashx", so webUrl needs a trailing
            // slash. Case 2 shows closeRead in a table, and 1 or any other value returns an empty
            // string.
            switch (isOpen)
            {
                case 0:
                    WebInfo = "document.write('<script>window.location.href=\"" + webUr + "webCloseNote.ashx\";</script>')";
                    break;
                case 1:
                    WebInfo = "";
                    break;
                case 2:
                    WebInfo = "document.write('<table border=1 bgcolor=#F8F8F8 bordercolor=#DDDDDD align=center cellpadding=0 cellspacing=0 width=\"100%\" valign=top><tr><td valign=top>" + closeReadStr + "</td></tr></table>')";
                    break;
                default:
                    WebInfo = "";
                    break;
            }
            return WebInfo;
        }

        /// <summary>
        /// 替换、过滤字符工具
        /// </summary>
        /// <param name="str">要处理的原字符串</param>
        /// <returns></returns>
        public string ReplaceStr(string str)
        {
            // Apostrophes become "&#39" and line breaks become "<br>" because the text is placed
            // inside a single-quoted document.write string, where either would end the literal.
            // "\n" is replaced before "\r", so "a\r\nb" becomes "a\r<br>b" and then "a<br><br>b".
            // Null or empty input is returned unchanged.
            if (!string.IsNullOrEmpty(str))//原字符串不为空
            {
                try
                {
                    //w把单引号和“\r\n”替换成相应的代码
                    str = str.Replace("%20", "").Replace("'", "&#39").Replace("\n", "<br>").Replace("\r", "<br>");
                }
                catch
                {
                }
            }
            return str;//返回处理后的字符串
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
