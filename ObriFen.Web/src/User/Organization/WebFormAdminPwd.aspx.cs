/*
 * Lets a logged-in organization user change their own password. The old password typed in txtPwd
 * is MD5-hashed and checked with Center_LoginCheck against username and type "1". Only a positive
 * result leads to UpdateUserInfo, which saves YX_Flag 1 and the hashed new password for userid. A
 * failed check shows an alert through a startup script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.Model;

namespace ObriFen.Web.User.Organization
{
    public partial class EditorPwd : PageBase
    {
        public string CurrentName = string.Empty;
        protected string clientId = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The displayed name comes from the base class username and is filled only on
                // first load.
                this.txtusername.Text = username;
            }
        }

        protected void UpdatePwd_Click(object sender, EventArgs e)
        {
            try
            {
                // The old password is hashed the same way as the new one so the login check
                // compares hash with hash.
                string newPwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(txtPwd.Text, "md5");
                int result = new InterRegInfo().Center_LoginCheck(username,newPwd,"1");
                if (result > 0)
                {
                    OrganInfo modelNew = new OrganInfo();
                    modelNew.YX_Flag = 1;
                    modelNew.YX_UserName = username;
                    // The new password is trimmed before hashing, so leading or trailing spaces
                    // are not part of it, while the old password is hashed untrimmed.
                    modelNew.yx_interPawd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(this.txtNewPwd.Text.Trim(), "md5");
                    try
                    {
                        int flag = new InterRegInfo().UpdateUserInfo(userid, modelNew);

                        // A result of 0 or less shows no message.
                        if (flag > 0)
                        {
                            alert.showAndGo("修改成功", "Inte_admin.aspx");
                        }
                    }
                    catch
                    {
                     
                    }
                }
                else
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "Error","alert('原始密码错误')",true);
                }
            }
            catch { }
        }
}
}
