/*
 * On first load, checks the company id held in Session["Enterprise_UserId"] with Enterprise.IsPass
 * and redirects to Err.aspx when the check fails. The exit button calls Cookie.delCookie(2) and
 * sends the browser to /Index.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.BLL;

namespace ObriFen.Web.User.Company
{
    public class ComLeft : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.LinkButton exitBtn;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //当前脚本名称
                string scriptname = Request.ServerVariables["SCRIPT_NAME"];
                bool isChk = false;

                // The check is skipped on any page whose script name contains Com_Info.aspx, so
                // that page stays reachable even when IsPass fails. With no session value, no
                // check runs at all.
                if (!scriptname.Contains("Com_Info.aspx"))
                    isChk = true;

                if (isChk)
                {
                    if (Session["Enterprise_UserId"] != null)
                    {
                        CheckError_Go(Session["Enterprise_UserId"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 验证错误跳转
        /// </summary>
        public void CheckError_Go(string comId)
        {
            Enterprise eBLL = new Enterprise();

            if (!eBLL.IsPass(comId))
            {
                Response.Redirect("Err.aspx");
            }
        }


        protected void exitBtn_Click(object sender, EventArgs e)
        {
            BLL.Cookie.delCookie(2);
            // The alert and the move to /Index.aspx happen in the browser through the written
            // script, not through a server redirect.
            Response.Write("<script>alert('退出成功');location.href='/Index.aspx'</script>");
        }
}
}
