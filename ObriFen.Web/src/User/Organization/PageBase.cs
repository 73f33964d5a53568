/*
 * Base classes for organisation member pages and user controls. In OnInit, before the page's own
 * handlers run, they read the member id from the login cookie and resolve the member type through
 * InterRegInfo. PageBase also loads that type's role list and sends visitors without a cookie to
 * the login page, while ControlsBase just leaves its fields empty.
 */
using System;
using System.Data;
using ObriFen.BLL;

namespace ObriFen.Web.User.Organization
{
    /// <summary>
    /// 机构会员页面基类：从登录 Cookie 取得机构编号、会员类型及该类型的权限列表，未登录转到会员登录页
    /// </summary>
    public class PageBase : System.Web.UI.Page
    {
        protected string userid = "";
        protected string username = "";
        protected string usertype = "";
        protected string userrole = "";

        protected override void OnInit(EventArgs e)
        {
            userid = Cookie.getCookie(3, "userid");
            username = Cookie.getCookie(3, "username");
            if (string.IsNullOrEmpty(userid))
            {
                // Response.Redirect ends the response by default, so the lookups below run only
                // for a non-empty userid.
                Response.Redirect("/User/Login.aspx");
            }
            usertype = new InterRegInfo().GetUserTypeInfor(int.Parse(userid)).ToString();
            // The type is resolved before its role row is read. If no YX_OtherComType row matches
            // the TypeID, userrole stays empty and every role check fails.
            DataSet ds = new ObriFen.BLL.YX_OtherComType().GetList("TypeID=" + int.Parse(usertype));
            if (ds.Tables[0].Rows.Count > 0)
            {
                userrole = ds.Tables[0].Rows[0]["RoleList"].ToString();
            }
            // Stores the member id in the session for code that reads Center_UserId.
            Session["Center_UserId"] = userid;
            base.OnInit(e);
        }
    }

    /// <summary>
    /// 机构会员用户控件基类
    /// </summary>
    public class ControlsBase : System.Web.UI.UserControl
    {
        protected string userid = "";
        protected string usertype = "";

        protected override void OnInit(EventArgs e)
        {
            userid = Cookie.getCookie(3, "userid");
            if (!string.IsNullOrEmpty(userid))
            {
                usertype = new InterRegInfo().GetUserTypeInfor(int.Parse(userid)).ToString();
            }
            base.OnInit(e);
        }
    }
}
