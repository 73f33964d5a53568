/*
 * Guards admin pages in OnInit, before their Load events. Without an admin session it sends the
 * parent window to the admin login page. Otherwise it sets the meta tags and, unless the page is
 * readMe.aspx, redirects to the error page when the page's code from Role.RoleValidate is missing
 * from the session role list.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class AdminValidateControls : System.Web.UI.UserControl
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Session["admin"] != null) //判断Session是否过期
            {
                ObriFen.Web.admin.Role.Meta(this.Page);   //set  meta
                string filename = System.IO.Path.GetFileName(Request.PhysicalPath);   //获取访问页面的页面名   
                if (filename == "readMe.aspx")
                { return; }
                else
                {
                    Role request = new Role();
                    // Codes are matched with pipes on both sides. TypeManage.aspx yields 331 and
                    // requires "|331|" in roleList; an unlisted page, or one listed with an empty
                    // code, yields "" and requires "||".
                    if (!Session["roleList"].ToString().Contains("|" + request.RoleValidate(filename) + "|"))     //用于判断权限
                        Response.Redirect("/Admin/Error.html");  //未知错误！
                }
            }
            else
            {
                alert.GoParent("/Admin/Default.aspx");  //上级页面自动刷新
            }
        }
    }
}
