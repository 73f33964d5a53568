/*
 * Admin login page. The click handler checks the captcha held in the session, then validates the
 * name and password through AdminManger.Login. Every attempt that reaches Login is written to the
 * login log, with the password masked. On success it stores the admin name and roleList in the
 * session, which AdminValidatePages reads on later admin pages, and redirects to index.aspx.
 */
namespace ObriFen.Web.admin
{
    using Common;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using ObriFen.BLL;
    using ObriFen.DBUtility;
    using ObriFen.Model;

    public class Default : Page
    {
        protected TextBox userloginname;
        protected TextBox userloginpwd;
        protected TextBox txtCheckCode;
        protected ImageButton login;
        protected Label msg;

        protected void login_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Session["CheckCode"] is null when this session holds no captcha value, and the
                // message puts that down to disabled cookies.
                if (Session["CheckCode"] == null)
                {
                    msg.Text = "您的浏览器设置已被禁用 Cookies，您必须设置浏览器允许使用 Cookies 选项后才能使用本系统。";
                    msg.Visible = true;
                    return;
                }
                // The comparison ignores case, so "AbC1" matches "abc1".
                if (string.Compare(Session["CheckCode"].ToString(), txtCheckCode.Text, true) != 0)
                {
                    msg.Text = "温馨提示：验证码错误，请输入正确的验证码。";
                    msg.Visible = true;
                    return;
                }
                // Both inputs go through InputText before the emptiness check, so input that
                // InputText reduces to empty counts as missing.
                string username = WebUtility.InputText(userloginname.Text);
                string password = WebUtility.InputText(userloginpwd.Text);
                if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
                {
                    ObriFen.Model.Velvilix_loginLog mode = new ObriFen.Model.Velvilix_loginLog();
                    ObriFen.BLL.Velvilix_loginLog bll = new ObriFen.BLL.Velvilix_loginLog();
                    string pwd = string.Empty;
                    mode.loginIP = Request.UserHostAddress;
                    mode.userName = username;
                    int pwdLen = password.Length;
                    int k = 0;
                    AdminManger adm = new AdminManger();
                    if (adm.Login(username, password))
                    {
                        try
                        {
                            mode.loginResult = "成功";
                            // Only the length is logged: a 6-character password is stored as
                            // "******".
                            for (k = 0; k < pwdLen; k++)
                            {
                                pwd += "*";
                            }
                            mode.tryPWD = pwd;
                            // An error while writing the log is swallowed, so it cannot stop a
                            // valid login.
                            bll.Add(mode);
                        }
                        catch
                        {
                        }
                        Session["admin"] = username;
                        // roleList is read from velvilix_admin over
                        // ConnectionStringLocalTransaction, not the Hr connection the other pages
                        // use, and holds the pipe-wrapped role values that AdminValidatePages
                        // searches.
                        Session["roleList"] = SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select top 1 roleList from velvilix_admin where username=@username", new SqlParameter[] { new SqlParameter("@username", Session["admin"].ToString()) }).ToString();
                        Response.Redirect("index.aspx");
                    }
                    else
                    {
                        try
                        {
                            mode.loginResult = "失败";
                            // pwd is still empty at this point, so failed attempts are masked the
                            // same way.
                            for (k = 0; k < pwdLen; k++)
                            {
                                pwd += "*";
                            }
                            mode.tryPWD = pwd;
                            bll.Add(mode);
                        }
                        catch
                        {
                        }
                        // All three boxes are cleared, captcha included, so the next try starts
                        // from blank fields.
                        userloginname.Text = "";
                        userloginpwd.Text = "";
                        txtCheckCode.Text = "";
                        msg.Text = "温馨提示：对不起！登录失败，请重新登录！";
                        msg.Visible = true;
                        return;
                    }
                }
                else
                {
                    msg.Text = "温馨提示：请重新输入完整的信息后登录！";
                    msg.Visible = true;
                    return;
                }
            }
            catch
            {
                // Any exception in the handler ends in the same generic failure message as a wrong
                // password.
                msg.Text = "温馨提示：对不起！登录失败，请重新登录！";
                msg.Visible = true;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
