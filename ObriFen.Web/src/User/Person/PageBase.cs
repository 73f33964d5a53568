/*
 * Reads the member's id and name from login cookies when the page initializes, sending visitors
 * without an id to the member login page and copying the name into session.
 */
using System;
using System.Web;
using ObriFen.BLL;

namespace ObriFen.Web.User.Person
{
    /// <summary>
    /// 个人会员页面基类：从登录 Cookie 取得会员信息，未登录转到会员登录页
    /// </summary>
    public class PageBase : System.Web.UI.Page
    {
        public string userid = "";
        public string username = "";

        /// <summary>
        /// Calls upload before base.OnInit, so derived pages already have userid set during their
        /// Init and Load handlers.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            upload();
            base.OnInit(e);
        }

        /// <summary>
        /// 读取登录会员信息
        /// </summary>
        public void upload()
        {
            HttpContext context = HttpContext.Current;
            userid = Cookie.getCookie(1, "userid");
            username = Cookie.getCookie(1, "username");
            if (string.IsNullOrEmpty(userid))
            {
                context.Response.Redirect("/User/Login.aspx");
            }
            context.Session["YX_UserName"] = username;
        }
    }
}
