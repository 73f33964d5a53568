/*
 * User control that shows the current user's name and logs the user out when the image button is
 * clicked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.BLL;

namespace ObriFen.Web.User.Person
{
    public partial class TuiChu : System.Web.UI.UserControl
    {
        public string name = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // The name comes from a separate PageBase instance after its upload call. Errors from
            // upload are ignored, so name is whatever username holds afterwards.
            PageBase pg = new PageBase();
            try
            {
                pg.upload();
            }
            catch { }
            name = pg.username;
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // After the cookie is removed, an inline script shows a logout message and sends the
            // browser to the home page.
            ObriFen.BLL.Cookie.delCookie(1);
            Response.Write("<script>alert('退出成功');location.href='/default.aspx'</script>");
        }
    }
}
