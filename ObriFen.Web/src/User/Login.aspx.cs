/*
 * Signs users in from a posted form on a non-postback request: it writes a waiting message, hashes
 * the password, then checks it against the personal, company or organization store chosen by the
 * posted type. A match sets the login cookie for that role and sends the browser to the role's
 * home page, while a miss sends it to a root-level page for the same role.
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

namespace ObriFen.Web.User
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                ShowMsg();
                string usrname = Request.Form["txtUserName"];
                // A missing password becomes an empty string before hashing, so pwd is never empty
                // and only the user name decides whether a check runs.
                string pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(Request.Form["txtPwd"] ?? "", "MD5");
                string type = Request.Form["type"];
                // Types are compared as strings; a value other than "1", "2" or "3" does nothing
                // beyond the waiting message.
                if (!string.IsNullOrEmpty(usrname) && !string.IsNullOrEmpty(pwd))
                {
                    //个人
                    if (type == "1")
                    {
                        string login_username = usrname;
                        ObriFen.BLL.YX_GeRenInfo bll = new ObriFen.BLL.YX_GeRenInfo();
                        string strWhere = string.Format("Select * from YX_GeRenInfo where YX_UserName='{0}' and YX_Pwd='{1}' and flag=1", usrname.Replace("'", "''"), pwd.Replace("'", "''"));
                        bool isExist = bll.Exists(strWhere);
                        if (isExist)
                        {
                            ObriFen.Model.YX_GeRenInfo person = bll.GetModel(usrname);
                            // The old personal cookie is deleted before the new one is written
                            // with the user name and the record ID from GetModel.
                            Cookie.delCookie(1);
                            Cookie.setCookie(1, login_username, person.YX_ID.ToString());
                            alert.GoHref("Person/Index.aspx");
                        }
                        else
                        {
                            alert.GoHref("/Person/index.aspx");
                        }
                    }

                    //企业
                    if (type == "2")
                    {
                        ObriFen.BLL.Enterprise compBll = new ObriFen.BLL.Enterprise();
                        int compId = compBll.Enterprise_LoginCheck(usrname, pwd);
                        // Enterprise_LoginCheck returns the company ID; any value above zero
                        // counts as success and is stored in the type 2 cookie.
                        if (compId > 0)
                        {
                            Cookie.setCookie(2, usrname, compId.ToString());
                            alert.GoHref("Company/Index.aspx");
                        }
                        else
                        {
                            alert.GoHref("/Company/Index.aspx");
                        }
                    }

                    //机构
                    if (type == "3")
                    {
                        InterRegInfo b = new InterRegInfo();
                        // The organization check passes an extra "1" and treats a positive result
                        // as the ID to store in the type 3 cookie.
                        int id = b.Center_LoginCheck(usrname, pwd, "1");
                        if (id > 0)
                        {
                            Cookie cookie = new Cookie();
                            Cookie.setCookie(3, usrname, id.ToString());
                            alert.GoHref("Organization/Admin_Index.aspx");
                        }
                        else
                        {
                            alert.GoHref("/Organization/Index.aspx");
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 展示效果
        /// </summary>
        public void ShowMsg()
        {
            const string str = "<table border=0 height=400 "
         + " width=100% align=center><tr><td valign=middle align=center>"
         + "<font style='font-size:12px;font-weight:bold;color:#51AADB'>"
         + "请稍候！ 正在登录......................</font></td></tr></table>";
            Response.Write(str);
        }
    }
}
