/*
 * Screens each incoming request for SQL-like keywords before any page runs.
 * Application_BeginRequest calls StartProcessRequest, which passes every query-string value, and
 * every form value except the four ASP.NET state fields, to ProcessSqlStr. The first value that
 * ProcessSqlStr rejects sends the browser to /index.aspx. URLs containing /admin/ or .ashx are not
 * screened, and any exception during screening is swallowed so the request continues. The other
 * application and session events are empty.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Security.Principal;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace ObriFen.Web
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {

        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            // Runs at the start of every request, so screening happens before authentication and
            // before the target page or handler executes.
            StartProcessRequest();
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }


        void StartProcessRequest()
        {
            try
            {
                string getkeys = "";
                string errorpage = "/index.aspx";
                // The URL is lowercased first, so /Admin/Default.aspx and handler.ASHX both skip
                // screening.
                if (!Request.Url.ToString().ToLower().Contains("/admin/") && !Request.Url.ToString().ToLower().Contains(".ashx"))
                {
                    if (HttpContext.Current.Request.QueryString != null)
                    {
                        for (int i = 0; i < HttpContext.Current.Request.QueryString.Count; i++)
                        {
                            getkeys = HttpContext.Current.Request.QueryString.Keys[i];
                            if (!ProcessSqlStr(HttpContext.Current.Request.QueryString[getkeys]))
                            {
                                HttpContext.Current.Response.Redirect(errorpage);
                                HttpContext.Current.Response.End();
                            }
                        }
                    }
                    if (HttpContext.Current.Request.Form != null)
                    {
                        for (int i = 0; i < HttpContext.Current.Request.Form.Count; i++)
                        {
                            getkeys = HttpContext.Current.Request.Form.Keys[i];
                            // These hidden fields carry the page's encoded state and postback
                            // target rather than typed input, so they are left out of the keyword
                            // test.
                            if (getkeys == "__VIEWSTATE" || getkeys == "__EVENTTARGET" || getkeys == "__EVENTARGUMENT" || getkeys == "__EVENTVALIDATION")
                            { }
                            else if (!ProcessSqlStr(HttpContext.Current.Request.Form[getkeys]))
                            {
                                HttpContext.Current.Response.Redirect(errorpage);
                                HttpContext.Current.Response.End();
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns true when the value may pass and false when it contains a listed word. Empty or
        /// whitespace-only values pass, and a null value makes Trim throw, which the catch turns
        /// into false.
        /// </summary>
        bool ProcessSqlStr(string Str)
        {
            bool ReturnValue = true;
            try
            {
                if (Str.Trim() != "")
                {
                    string SqlStr = "exec|insert|select|delete|update|count|*|master|truncate|declare|script|unicode|substring|nchar|cmdshell|db_name|sysobjects|col_name|object_id|xtype";

                    string[] anySqlStr = SqlStr.Split('|');
                    foreach (string ss in anySqlStr)
                    {
                        // Each keyword must stand alone: the lookarounds forbid a letter, digit or
                        // underscore directly before or after it. For example, "select name"
                        // matches and "reselected" does not; "*" matches in "a * b" but not in
                        // "a*b".
                        if (Regex.IsMatch(Str.ToLower(), "(?<![a-z0-9_])" + Regex.Escape(ss) + "(?![a-z0-9_])"))
                        {
                            ReturnValue = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
                ReturnValue = false;
            }
            return ReturnValue;
        }
    }
}
