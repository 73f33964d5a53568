/*
 * Handles sign-up for a personal account. On first load it makes the image button run a
 * client-side check, and when the "Is_ValidateQ" setting is "1" it shows up to three security
 * questions taken from configuration. On submit it clears old messages, then runs checks in a
 * fixed order: taken username, banned name, duplicate email, question answers, image code. It
 * stops at the first failure and writes a message to a label. If every check passes it saves a
 * YX_GeRenInfo record, then either emails a confirmation link and redirects, or sets a login
 * cookie, depending on "Is_EmailValidate".
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Security;
using System.Data;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.DBUtility;
namespace ObriFen.Web.Individual
{
    public partial class RegionGeRen : System.Web.UI.Page
    {

        /// <summary>
        /// Both handlers read settings through this object; each GetKey_Value result is a string
        /// that the code compares with "1" or "0", splits, or parses.
        /// </summary>
        protected ObriFen.BLL.VelvilixConfig config = new VelvilixConfig();

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!this.Page.IsPostBack)
            {
                // The click posts back only if checkVal returns true; a false return cancels the
                // submit in the browser.
                ImageButton1.Attributes.Add("onclick", "return checkVal()");
                // Only the exact string "1" turns the question rows on; any other value leaves
                // their markup visibility as it is.
                if (config.GetKey_Value("Is_ValidateQ")=="1")
                {
                    ValiDateQ1.Visible = true;
                    ValiDateQ2.Visible = true;
                    ValiDateQ3.Visible = true;
                    lblQ_1.Text = config.GetKey_Value("Q_1");
                    lblQ_2.Text = config.GetKey_Value("Q_2");
                    // Rows 2 and 3 are hidden when their question text is empty, so a site can use
                    // one, two or three questions.
                    if (string.IsNullOrEmpty(lblQ_2.Text)) ValiDateQ2.Visible = false;
                    lblQ_3.Text = config.GetKey_Value("Q_3");
                    if (string.IsNullOrEmpty(lblQ_3.Text)) ValiDateQ3.Visible = false;
                }
            }
        }


        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // Username and password must be non-empty or nothing happens, and old messages are not
            // cleared; the email is not required at this point.
            if (!string.IsNullOrEmpty(TextBox2.Text.ToString()) && !string.IsNullOrEmpty(TextBox3.Text.ToString()))
            {
                // Clearing first means only the message from this attempt is shown.
                DisposeValue();
                string TxtEmail = WebUtility.InputText(TextBox1.Text);
                string TxtUserName = WebUtility.InputText(TextBox2.Text);
                string TxtPwd = WebUtility.InputText(TextBox3.Text);
                string pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(TxtPwd, "MD5");
                int flag = 0;
                if (CheckBox1.Checked == true)
                {
                    flag = 1;
                }
                else
                {
                    flag = 0;
                }
                bool user = false;

                //验证用户名称是否已经存！
                SqlDataReader sdruser = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "Select top 1 YX_ID from YX_GeRenInfo where YX_UserName=@UserName", new SqlParameter("@UserName", TxtUserName));
                // A returned row means the name is taken: the password boxes are emptied and the
                // handler returns, so user is still false whenever the insert below is reached.
                while (sdruser.Read())
                {
                    user = true;
                    TextBox3.Text = "";
                    TextBox4.Text = "";
                    msg.Text = "【温馨提示：该用户名称<font color='blue'>" + TxtUserName + "</font>已经存在!请另换一个!】";
                    sdruser.Close();
                    return;
                }
                sdruser.Close();

                //判断是否禁止注册用户名称
                var noRegUserName = config.GetKey_Value("No_Reg_UserName");//获取禁止注册用户名称
                // The banned list is pipe-separated and matched exactly and case-sensitively, e.g.
                // "admin|root" blocks "admin" but not "Admin".
                var _regUserName = noRegUserName.Split('|');
                foreach (var item in _regUserName)
                {
                    if (item == TxtUserName)
                    {
                        msg.Text = "【温馨提示：该用户名称<font color='blue'>" + TxtUserName + "</font>禁止注册!请另换一个!】";
                        return;
                    }
                }

                //验证email用户是否已经存！
                if (config.GetKey_Value("Is_EmailOneByOne")=="0")
                {
                    SqlDataReader sdremail = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "Select top 1 YX_ID from YX_GeRenInfo where  YX_Mail=@Mail", new SqlParameter("@Mail", TxtEmail));
                    if (sdremail.Read())
                    {
                        emailVailDate.Text = "【温馨提示：该邮箱：<font color='blue'>" + TxtEmail + "</font>已经存在!请另换一个!】";
                        sdremail.Close();
                        return;
                    }
                    sdremail.Close();
                }

                //验证问题是否输入正确
                if (config.GetKey_Value("Is_ValidateQ")=="1")
                {
                    // Answers must equal the configured text exactly, including case and spaces.
                    if (txtA_1.Text != config.GetKey_Value("A_1"))
                    {
                        lblVQ1.Text = "温馨提示：验证问题错误答案错误，请输入正确的验证答案。";
                        return;
                    }
                    // Answers 2 and 3 are checked only when their question label has text, which
                    // matches the rows hidden in Page_Load.
                    if (!string.IsNullOrEmpty(lblQ_2.Text) | lblQ_2.Text!="")
                    {
                        if (txtA_2.Text != config.GetKey_Value("A_2"))
                        {
                            lblVQ2.Text = "温馨提示：验证问题错误答案错误，请输入正确的验证答案。";
                            return;
                        }
                    }
                    if (!string.IsNullOrEmpty(lblQ_3.Text) || lblQ_3.Text!="")
                    {
                        if (txtA_3.Text != config.GetKey_Value("A_3"))
                        {
                            lblVQ3.Text = "温馨提示：验证问题错误答案错误，请输入正确的验证答案。";
                            return;
                        }
                    }
                }

                //验证验证码是否输入正确
                if (config.GetKey_Value("Is_ValidateImg")=="1")
                {

                    // A missing session code is reported as disabled cookies; otherwise the match
                    // ignores case, so "aB3x" matches "AB3X".
                    if (Session["CheckCode"] == null)
                    {
                        lblCheckcode.Text = "您的浏览器设置已被禁用 Cookies，您必须设置浏览器允许使用 Cookies 选项后才能使用本系统。";
                        lblCheckcode.Visible = true;
                        return;
                    }
                    else if (string.Compare(Session["CheckCode"].ToString(), txtCheckCode.Text, true) != 0)
                    {
                        lblCheckcode.Text = "温馨提示：验证码错误，请输入正确的验证码。";
                        lblCheckcode.Visible = true;
                        return;
                    }
                }


                if (!user)
                {

                    ObriFen.Model.YX_GeRenInfo model = new ObriFen.Model.YX_GeRenInfo();
                    model.YX_UserName = TxtUserName;
                    model.YX_Pwd =pwd;
                    model.YX_Mail = TxtEmail;
                    model.YX_ShengRi = System.DateTime.Now;  
                    string EmaiLValidate=config.GetKey_Value("Is_EmailValidate");
                    // Email validation gives Flag 2; otherwise "Is_Flag" is parsed, and int.Parse
                    // throws if it is not an integer.
                    if (EmaiLValidate=="1")
                    {
                        model.Flag = 2;
                    }
                    else
                    {
                        model.Flag=int.Parse(config.GetKey_Value("Is_Flag"));
                    }
                    ObriFen.BLL.YX_GeRenInfo bll = new ObriFen.BLL.YX_GeRenInfo();
                    int pk = bll.Add(model);
                    // A result of 0 means the insert failed; any other value is used as the new
                    // record's key by the email link or the cookie.
                    if (pk == 0) { msg.Text = "【温馨提示：注册失败，请稍后再试!】"; return; }
                    if (EmaiLValidate=="1")
                    {
                        string _md5=FormsAuthentication.HashPasswordForStoringInConfigFile(bll.GetReg_Date(pk),"MD5");
                        ObriFen.Common.SendEmail.Send(TxtEmail,"恭喜你注册成功",config.GetKey_Value("webUrl").TrimEnd('/')+"/User/Reg_OK.aspx?type=person&name="+TxtUserName+"&value="+_md5);
                        Response.Redirect("../Reg_OK.htm");
                    }
                    else
                    {
                        //登录信息，设置Cookie
                        ObriFen.BLL.Cookie.delCookie(1);
                        // delCookie(1) runs before setCookie(1, …), which stores the username and
                        // new key.
                        ObriFen.BLL.Cookie.setCookie(1, TxtUserName, pk.ToString());
                        alert.showAndGo("恭喜你注册成功！请进入你的管理后台完善个人资料！", "Index.aspx");
                    }
                }
            }
        }

        /// <summary>
        /// 清空信息
        /// </summary>
        private void DisposeValue()
        {
            // Only the texts are reset; lblCheckcode keeps whatever Visible value an earlier
            // failure gave it.
            lblCheckcode.Text = "";
            lblVQ1.Text = "";
            lblVQ2.Text = "";
            lblVQ3.Text = "";
            emailVailDate.Text = "";
            msg.Text = "";
        }

    }
}
