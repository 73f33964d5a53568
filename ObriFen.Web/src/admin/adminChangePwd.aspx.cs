/*
 * Changes the signed-in admin's password in Velvilix_admin. The MD5 hex digest of the old password
 * must match a row for the Session["admin"] user name before the new digest is written. Both steps
 * use parameterized SQL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public partial class adminChangePwd : AdminValidatePages 
    {
        protected void submit_Click(object sender, EventArgs e)
        {
            try
            {
                // FormsAuthentication returns the digest as uppercase hex, so stored values must
                // be in the same form to match.
                string md5_Old_Pwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(OldPwd.Text, "MD5");
                string strSQL = "Select count(0) from Velvilix_admin where username=@username and Password=@Password";
                // If Session["admin"] is null, ToString throws and the empty catch below leaves
                // lblError unchanged.
                SqlParameter[] checkParms = new SqlParameter[] {
                    new SqlParameter("@username", Session["admin"].ToString()),
                    new SqlParameter("@Password", md5_Old_Pwd)
                };
                if (Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSQL, checkParms)) > 0)
                {
                    string md5new_pwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(NewPwd.Text, "MD5");
                    string UpdateSQL = "Update Velvilix_admin set Password=@Password where username=@username";
                    SqlParameter[] updateParms = new SqlParameter[] {
                        new SqlParameter("@Password", md5new_pwd),
                        new SqlParameter("@username", Session["admin"].ToString())
                    };
                    // lblError reports the result, and an error anywhere in the sequence is
                    // swallowed without a message.
                    if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, UpdateSQL, updateParms) > 0)
                        lblError.Text = "密码修改成功!";
                    else
                        lblError.Text = "密码修改失败!";

                }
                else
                {
                    lblError.Text = "原始密码错误!";
                }


            }
            catch { }

        }
    }
}
