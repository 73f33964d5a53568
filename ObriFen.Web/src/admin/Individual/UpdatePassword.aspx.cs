/*
 * Lets a logged-in individual member change their password. Button1_Click hashes the old and new
 * entries with MD5 and checks that a row exists with the inherited username, the old hash and Flag
 * 1. Only then does it store the new hash through UpdaGeRenInfor.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.BLL;



namespace ObriFen.Web.admin.Individual
{
    public partial class UpdatePassword : User.Person.PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {


        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                string old = FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox1.Text.ToString(), "MD5");
                string neww = FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox2.Text.ToString(), "MD5");
                // Single quotes in username are doubled. The hashes are hex strings, and Flag is
                // the constant 1.
                string selectsql = string.Format("Select YX_UserName from YX_GeRenInfo where YX_UserName='{0}' and YX_Pwd='{1}' and Flag={2}", username.Replace("'", "''"), old, 1);
                ObriFen.BLL.YX_GeRenInfo Gdal = new ObriFen.BLL.YX_GeRenInfo();
                bool flag = Gdal.Exists(selectsql);//判断原始密码是否正确
                ObriFen.Model.YX_GeRenInfo Gmodel = new ObriFen.Model.YX_GeRenInfo();
                Gmodel.YX_Pwd = neww;
                Gmodel.YX_UserName = username;
                // A wrong old password shows an alert and returns to this page. Any exception
                // leaves Label1 unchanged.
                if (!flag)
                {
                    alert.showAndGo("原始密码不正确!", "UpdatePassword.aspx");
                }
                else
                {
                    //修改我的密码
                    Gdal.UpdaGeRenInfor(1, Gmodel);
                    Label1.Text = "温馨提示：修改成功！";
                }
            }
            catch
            { }
        }
    }
}
