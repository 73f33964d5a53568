/*
 * Resets a forgotten password for one of three account kinds chosen in ddltype: 1 looks in
 * YX_GeRenInfo, 2 in YX_Company and 3 in YX_OrganInfo. The submit handler first checks that the
 * user name and email match a row. It then stores a new random password as an MD5 hash and emails
 * the plain password to the typed address. The order is fixed: ValiDateLegitimate puts the matched
 * YX_ID into ViewState for EstablishmentNewPwd, which in turn puts the plain password there for
 * SendMail.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObriFen.DBUtility;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.BLL;

namespace ObriFen.Web.User
{
    public partial class FindNo : System.Web.UI.Page
    {
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Any exception from the lookup, the update or the mail step ends in the generic retry
            // message. A non-numeric ddltype value does the same.
            try
            {
                if (ValiDateLegitimate())
                {
                    if (EstablishmentNewPwd())
                    {
                        // Mail is sent only after the update reported success, so the emailed
                        // password is the one now stored.
                        SendMail();
                        alert.showAndGo("温馨提示：密码已经重置，请注意查收你的邮件", "/default.aspx");
                    }
                    else
                    {
                        alert.show("温馨提示：密码重置失败，请重试");
                    }
                }
                else
                {
                    alert.show("温馨提示：用户名或电子邮箱有误，请重试");
                }
            }
            catch
            {
                alert.show("温馨提示：操作有误，请重试");
            }
        }
        private bool ValiDateLegitimate()
        {
            int typeV = int.Parse(ddltype.Text);
            string ExcSql = "";
            switch (typeV)
            {
                case 1:
                    ExcSql = @"Select YX_ID from YX_GeRenInfo where YX_UserName=@Name and YX_Mail=@Email";
                    break;
                case 2:
                    ExcSql = @"Select YX_ID from YX_Company where YX_UserName=@Name and YX_SendEmail=@Email";
                    break;
                case 3:
                    ExcSql = @"Select YX_ID from YX_OrganInfo where YX_UserName=@Name and yx_interEmail=@Email";
                    break;
            }
            string name=WebUtility.InputText(txtUserName.Text);
            string mail=WebUtility.InputText(txtEmail.Text);
            SqlParameter[] parameters = {
					new SqlParameter("@Name", SqlDbType.VarChar,50),
					new SqlParameter("@Email", SqlDbType.VarChar,50)	};
            parameters[0].Value = name;
            parameters[1].Value = mail;
            // ExecuteScalar returns the first column of the first row, so count holds the matched
            // YX_ID rather than a row count. No row gives null, which Convert.ToInt32 turns into
            // 0, and the check below treats 0 as no match.
            int count = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, ExcSql, parameters));
            if (count > 0)
            {
                // Kept in ViewState so that EstablishmentNewPwd, called later in the same
                // postback, knows which row to update.
                ViewState["id"] = count;
                return true;
            }
            else
                return false;
        }
        private bool EstablishmentNewPwd()
        {
            // The plain password stays in ViewState for SendMail. Only its MD5 hash, an uppercase
            // hex string, is written to the database.
            ViewState["userpassword"] = ProductionNewPassWord();
            string password = FormsAuthentication.HashPasswordForStoringInConfigFile(ViewState["userpassword"].ToString(), "MD5");
            int typeV = int.Parse(ddltype.Text);
            string ExcSql = "";
            switch (typeV)
            {
                case 1:
                    ObriFen.Model.YX_GeRenInfo YX_GeRenInfoModel = new ObriFen.Model.YX_GeRenInfo();
                    YX_GeRenInfoModel.YX_ID = Convert.ToInt32(ViewState["id"]);
                    YX_GeRenInfoModel.YX_Pwd = password;
                    // Person accounts go through the BLL update, called with argument 3 and only
                    // YX_ID and YX_Pwd set. A positive result means success.
                    if (new ObriFen.BLL.YX_GeRenInfo().UpdaGeRenInfor(3, YX_GeRenInfoModel) > 0)
                    {
                        return true;
                    }
                    return false;
                case 2:
                    if (new ObriFen.BLL.Enterprise().EnterprisePwd_Update(ViewState["id"].ToString(), password))
                    {
                        return true;
                    }
                    return false;
                // Organization accounts are updated directly with SQL. Success means at least one
                // row changed.
                case 3:
                    ExcSql = "Update YX_OrganInfo set yx_interPawd=@Pwd where YX_ID=@ID";
                    SqlParameter[] updateParameters = {
                        new SqlParameter("@Pwd", SqlDbType.VarChar, 50),
                        new SqlParameter("@ID", SqlDbType.Int) };
                    updateParameters[0].Value = password;
                    updateParameters[1].Value = Convert.ToInt32(ViewState["id"]);
                    if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, ExcSql, updateParameters) > 0)
                    {
                        return true;
                    }
                    return false;
            }
            // Reached for any ddltype value other than 1, 2 or 3.
            return false;
        }
        private string ProductionNewPassWord()
        {
            // The GUID's 36-character string of hex digits and hyphens becomes the new password.
            return Guid.NewGuid().ToString();
        }
        private void SendMail()
        {
            // Sends to the address typed in the form, which ValiDateLegitimate has already matched
            // against the stored email.
            SendEmail.Send(txtEmail.Text, "找回密码成功", "你的新密码是："+ViewState["userpassword"]);
        }
    }
}
