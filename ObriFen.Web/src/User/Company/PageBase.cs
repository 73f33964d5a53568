/*
 * Base page for company member pages. In OnInit it reads the user id from the login cookie,
 * redirects to the login page when it is empty, and puts the id into session before the page
 * loads.
 */
using System;
using ObriFen.BLL;

namespace ObriFen.Web.User.Company
{
    /// <summary>
    /// 企业会员页面基类：从登录 Cookie 取得企业编号，未登录转到会员登录页
    /// </summary>
    public class PageBase : System.Web.UI.Page
    {
        protected string userid = "";

        protected override void OnInit(EventArgs e)
        {
            userid = Cookie.getCookie(2, "userid");
            if (string.IsNullOrEmpty(userid))
            {
                Response.Redirect("/User/Login.aspx");
            }
            Session["Enterprise_UserId"] = userid;
            base.OnInit(e);
        }
    }
}
