/*
 * Sets a new password for the user whose id comes from the userid query parameter. The button
 * handler checks the format, stores an MD5 hash through UpdaGeRenInfor in mode 3, and redirects to
 * the url parameter with a result message.
 */
using System;
using System.Text.RegularExpressions;
using System.Web.Security;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.Model;

namespace ObriFen.Web.admin
{
    public partial class ChangePwd : System.Web.UI.Page
    {
        #region 修改密码 --账号中心专用
        /// <summary>
        /// Six to twenty letters, digits or underscores: "abc_123" matches, while "abc 12" fails on
        /// the space.
        /// </summary>
        private Regex pwd = new Regex(@"^[A-Za-z0-9_]{6,20}$");
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
        }
        /// <summary>
        /// 验证 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool ValiDate(string value)
        {
            return pwd.IsMatch(value);
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
              
                // The trimmed text is both checked and hashed, so leading or trailing spaces never
                // become part of the password.
                if (ValiDate(this.txtPwd.Text.Trim()))
                {
                    string type = Request.QueryString["id"];
                    //密码加密
                    string md5Pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(this.txtPwd.Text.Trim(), "MD5");
                  
                    ObriFen.Model.YX_GeRenInfo geRen = new ObriFen.Model.YX_GeRenInfo();
                    geRen.YX_ID = int.Parse(Request.QueryString["userid"]);
                    geRen.YX_Pwd = md5Pwd;
                    // Mode 3 is called with a model holding only YX_ID and YX_Pwd. A positive
                    // result counts as success.
                    int benho=new ObriFen.BLL.YX_GeRenInfo().UpdaGeRenInfor(3, geRen);
                    if (benho > 0)
                       
                    { alert.showAndGo("密码修改成功",Request.QueryString["url"]); }
                    else
                    { alert.showAndGo("密码修改失败",Request.QueryString["url"]); }
                }
                else
                {
                   alert.showOnly("密码格式不正确");
                   
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
