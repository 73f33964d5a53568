/*
 * Base page for admin screens. In OnInit, a request without an admin session goes to the admin
 * login page. Otherwise the role value for the current file name must appear in the session's
 * roleList, or the request is sent to the error page.
 */
namespace ObriFen.Web.admin
{
    using Common;
    using System;
    using System.IO;
    using System.Web;
    using System.Web.UI;

    public class AdminValidatePages : Page
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (base.Session["admin"] != null)
            {
                Role.Meta(base.Page);
                string fileName = Path.GetFileName(base.Request.PhysicalPath);
                if (fileName != "readMe.aspx")
                {
                    Role role = new Role();
                    // The value is wrapped in pipes: with roleList "|3|7|", a role of 7 passes,
                    // and 17 fails because "|17|" does not occur; readMe.aspx skips this check.
                    if (!base.Session["roleList"].ToString().Contains("|" + role.RoleValidate(fileName) + "|"))
                    {
                        base.Response.Redirect("/Admin/Error.html");
                    }
                }
            }
            else
            {
                alert.GoParent("/Admin/Default.aspx");
            }
        }
    }
}
