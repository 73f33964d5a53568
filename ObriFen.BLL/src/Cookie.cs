/*
 * Writes, reads and expires one browser cookie that holds a user name and a user id for the
 * current ASP.NET request. The public static helpers turn an integer type into the cookie name and
 * then call the matching private instance method on a new Cookie. Type 1 gives "Person", 2 gives
 * "Company" and any other value gives "Other". Values are URL-encoded on write and decoded on
 * read. All work goes through HttpContext.Current, so a call needs an active request.
 */
using System;
using System.Web;

namespace ObriFen.BLL
{
    public class Cookie
    {
        #region 核心代码
        /// <summary>
        /// 添加一个cookie
        /// </summary>
        /// <param name="strName">cookie名称</param>
        /// <param name="strValue">传入值</param>
        /// <param name="strDay">时间</param>
        /// <returns></returns>        
        private bool setCookie(string strName, string name, string id, int strDay)
        {
            // Any exception, such as there being no current HttpContext, is caught and reported as
            // false instead of being thrown.
            try
            {
                string Tname = HttpUtility.UrlEncode(name);
                string Tid = HttpUtility.UrlEncode(id);
                HttpCookie cookies = new HttpCookie(strName);
                // Expiry is strDay days after local now; the static wrapper always passes 1.
                cookies.Expires = DateTime.Now.AddDays(strDay);
                // Both values are subkeys of one cookie, so a read has to name the subkey,
                // "username" or "userid".
                cookies.Values.Add("username", Tname);
                cookies.Values.Add("userid",Tid);                
                System.Web.HttpContext.Current.Response.Cookies.Add(cookies);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 得到cookie
        /// </summary>
        /// <param name="strName">cookie 名称</param>
        /// <returns></returns>        
        private string getCookie(string strName,string strValue)
        {            
            // Reads from the incoming request; when no cookie of this name was sent, the method
            // returns null.
            HttpCookie cookie = System.Web.HttpContext.Current.Request.Cookies[strName];
            if (cookie != null)
            {
                return HttpUtility.UrlDecode(cookie.Values[strValue].ToString());
            }
            return null;
        }

        /// <summary>
        /// 删除cookie
        /// </summary>
        /// <param name="strName">cookie 名称</param>
        /// <returns></returns>
        private bool delCookie(string strName)
        {
            try
            {
                System.Web.HttpCookie myCookie = new System.Web.HttpCookie(strName);
                // A cookie is deleted by sending an empty cookie with the same name dated one day
                // in the past, which makes the browser discard it.
                myCookie.Expires = System.DateTime.Now.AddDays(-1);
                System.Web.HttpContext.Current.Response.Cookies.Add(myCookie);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion 核心代码

        private string GetName(int dateType)
        {
            string r = string.Empty;
            // For example, dateType 2 selects "Company", and 0 or 3 fall to "Other".
            switch (dateType) 
            {
                case 1:
                    r = "Person";
                    break;
                case 2:
                    r = "Company";
                    break;
                default:
                    r = "Other";
                    break;
            }
            return r;
        }


        //供事类调用的方法
        public static bool setCookie(int dateType, string name, string id)
        {
            Cookie cook = new Cookie();
            // i is the lifetime in days and is passed on as strDay.
            int i = 1;            
            return cook.setCookie(cook.GetName(dateType), name, id, i);
        }

        //供事类调用的方法
        public static string getCookie(int dataType,string strValue)
        {
            Cookie cook = new Cookie();
            return cook.getCookie(cook.GetName(dataType), strValue);
        }

        //供事类调用的方法
        public static bool delCookie(int dataType)
        {
            Cookie cook = new Cookie();
            return cook.delCookie(cook.GetName(dataType));
        }
    }
}
