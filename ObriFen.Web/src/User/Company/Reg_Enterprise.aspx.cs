/*
 * Registers an enterprise member account. On first load the page wires blur handlers and a
 * client-side check to the form, and shows up to three configured security questions. On submit,
 * Add_Action filters the fields and hashes the password with MD5. It then rejects banned or taken
 * usernames, taken emails when configured, a wrong image code and wrong answers, and saves a
 * YX_Company record. A successful save leaves the username and hash in usern and pas, which the
 * click handler uses to look up the new id and set a login cookie; with email validation on, a
 * confirmation link is mailed instead.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.DBUtility;
using ObriFen.Model;
using System.Web.Security;

namespace ObriFen.Web.User.Company
{
    public partial class Reg_Enterprise : System.Web.UI.Page
    {
        /// <summary>
        /// Filled by Add_Action only just before the record is saved, so regComBtn_Click finds them
        /// empty unless the save was reached.
        /// </summary>
        public string usern = "";
        /// <summary>
        /// Holds the MD5 hash, not the typed password, so the login check in regComBtn_Click
        /// compares hash against stored hash.
        /// </summary>
        public string pas = "";
        protected VelvilixConfig config = new VelvilixConfig();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs once per visit, because the attributes and label texts added here are kept
            // across postbacks by view state.
            if (!Page.IsPostBack)
            {
                WebUtility.WebControlOnblur(regUserName_text, "divId1");
                WebUtility.WebControlOnblur(regPassword_text, "divId2");
                WebUtility.WebControlOnblur(regPasswordBak_text, "divId3");
                WebUtility.WebControlOnblur(regComName_text, "divId4");
                WebUtility.WebControlOnblur(regAddr_text, "divId5");
                WebUtility.WebControlOnblur(regPhone_text, "divId6");
                WebUtility.WebControlOnblur(regLinkName_text, "divId7");
                WebUtility.WebControlOnblur(regEmail_text, "divId8");
                regComBtn.Attributes.Add("onclick", "return checkVal()");
                // Question panels start hidden and are shown only when the config value is exactly
                // "1".
                if (config.GetKey_Value("Is_ValidateQ") == "1")
                {
                    ValiDateQ1.Visible = true;
                    ValiDateQ2.Visible = true;
                    ValiDateQ3.Visible = true;
                    lblQ_1.Text = config.GetKey_Value("Q_1");
                    lblQ_2.Text = config.GetKey_Value("Q_2");
                    // Questions 2 and 3 are optional: an empty configured text hides that panel,
                    // while question 1 is always shown once the feature is on.
                    if (string.IsNullOrEmpty(lblQ_2.Text))
                        ValiDateQ2.Visible = false;
                    lblQ_3.Text = config.GetKey_Value("Q_3");
                    if (string.IsNullOrEmpty(lblQ_3.Text))
                        ValiDateQ3.Visible = false;
                }
            }
        }

        protected void regComBtn_Click(object sender, EventArgs e)
        {
            // Add_Action returns false on every validation failure after writing its own message
            // to a label, so the alert below only appears after a save.
            if (Add_Action())
            {
                Enterprise bll = new Enterprise();
                int comId = bll.Enterprise_LoginCheck(usern, pas);
                // A zero or negative id means the new account was not found with these
                // credentials, so no cookie is written but the success alert still shows.
                if (comId > 0)
                {
                    // The first argument 2 is passed as given, with the username and the id as
                    // text.
                    ObriFen.BLL.Cookie.setCookie(2, usern, comId.ToString());
                }

                alert.showAndGo("恭喜你！注册企业会员成功！请进入管理后台，完善你的基本资料信息！ ", "login_ok.html");
            }
        }

        /// <summary>
        /// 添加企业
        /// </summary>
        /// <returns></returns>
        private bool Add_Action()
        {
            //用户名
            string username = WebUtility.InputText(regUserName_text.Text.ToString(), regUserName_text.Text.ToString().Length);
            //密码
            string password_new = WebUtility.InputText(regPassword_text.Text.ToString(), regPassword_text.Text.ToString().Length);
            // The password is hashed before the empty checks, so an empty password still passes
            // the hash test only if the hash call returns empty.
            string passwordMD5 = FormsAuthentication.HashPasswordForStoringInConfigFile(password_new, "md5");
            //企业名称
            string comName = WebUtility.InputText(regComName_text.Text.ToString(), regComName_text.Text.ToString().Length);
            //省份
            string provice = WebUtility.InputText(Request["prov"].ToString(), Request["prov"].ToString().Length);
            //城市
            string city = WebUtility.InputText(Request["city"].ToString(), Request["city"].ToString().Length);
            //地址
            string address = WebUtility.InputText(regAddr_text.Text.ToString(), regAddr_text.Text.ToString().Length);
            //电话
            string phone = WebUtility.InputText(regPhone_text.Text.ToString(), regPhone_text.Text.ToString().Length);
            //联系人
            string linkman = WebUtility.InputText(regLinkName_text.Text.ToString(), regLinkName_text.Text.ToString().Length);
            //email
            string email = WebUtility.InputText(regEmail_text.Text.ToString(), regEmail_text.Text.ToString().Length);

            // City is the only input not required here.
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(passwordMD5) &&
                !string.IsNullOrEmpty(comName) && !string.IsNullOrEmpty(provice)
                && !string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(phone) && !string.IsNullOrEmpty(linkman)
                && !string.IsNullOrEmpty(email))
            {
                SqlDataReader sdr;
                // Clears messages left from a previous postback so only this attempt's errors are
                // shown.
                DisposeValue();
                Boolean blerr = false;
                try
                {
                    // Any returned row means the username is taken; if the query throws, the check
                    // is skipped and registration goes on.
                    sdr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select top 1 YX_id from YX_Company where  YX_UserName=@UserName", new SqlParameter[] { new SqlParameter("@UserName", username) });
                    while (sdr.Read())
                    {
                        errMsg.Text = "【温馨提示：该用户名称<font color='blue'>" + username + "</font>已经存在!请另换一个!】";
                        sdr.Close();
                        return false;
                    }
                    sdr.Close();
                }
                catch { }
                try
                {
                    string str = config.GetKey_Value("No_Reg_UserName");
                    // The config value is a pipe-separated list, e.g. "admin|root" gives two
                    // entries, and "root" is then rejected; matching is exact and case-sensitive.
                    string[] arr_nousern = str.Split('|');
                    foreach (string truen in arr_nousern)
                    {
                        if (truen == username)
                        {
                            errMsg.Text = "【温馨提示：该用户名称<font color='blue'>" + username + "</font>禁止注册!请另换一个!】";
                            return false;
                        }
                    }
                }
                catch { }
                // Email uniqueness is enforced only when this setting is "0"; any other value
                // allows one email on several accounts.
                if (config.GetKey_Value("Is_EmailOneByOne") == "0")
                {
                    try
                    {
                        sdr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "Select top 1 YX_ID from YX_Company where  YX_SendEmail=@SendEmail", new SqlParameter[] { new SqlParameter("@SendEmail", email) });
                        if (sdr.Read())
                        {
                            emailVailDate.Text = "【温馨提示：该邮箱：<font color='blue'>" + email + "</font>已经存在!请另换一个!】";
                            sdr.Close();
                            return false;
                        }
                        sdr.Close();
                    }
                    catch { }
                }
                if (config.GetKey_Value("Is_ValidateImg") == "1")
                {
                    // A missing session code is reported as disabled cookies, since the session id
                    // travels in a cookie.
                    if (Session["CheckCode"] == null)
                    {
                        lblCheckcode.Text = "您的浏览器设置已被禁用 Cookies，您必须设置浏览器允许使用 Cookies 选项后才能使用本系统。";
                        lblCheckcode.Visible = true;
                        return false;
                    }
                    else if (string.Compare(Session["CheckCode"].ToString(), txtCheckCode.Text, true) != 0)
                    {
                        lblCheckcode.Text = "温馨提示：验证码错误，请输入正确的验证码。";
                        lblCheckcode.Visible = true;
                        return false;
                    }
                }
                if (config.GetKey_Value("Is_ValidateQ") == "1")
                {
                    if (txtA_1.Text != config.GetKey_Value("A_1"))
                    {
                        lblVQ1.Text = "温馨提示：验证问题错误答案错误，请输入正确的验证答案。";
                        return false;
                    }
                    // Answer 2 is checked only when question 2 has text, matching the panel being
                    // hidden in Page_Load.
                    if (!string.IsNullOrEmpty(lblQ_2.Text) || lblQ_2.Text != "")
                    {
                        if (txtA_2.Text != config.GetKey_Value("A_2"))
                        {
                            lblVQ2.Text = "温馨提示：验证问题错误答案错误，请输入正确的验证答案。";
                            return false;
                        }
                    }
                    if (!string.IsNullOrEmpty(lblQ_3.Text) || lblQ_2.Text != "")
                    {
                        if (txtA_3.Text != config.GetKey_Value("A_3"))
                        {
                            lblVQ3.Text = "温馨提示：验证问题错误答案错误，请输入正确的验证答案。";
                            return false;
                        }
                    }
                }
                if (!blerr)
                {
                    Enterprise bll = new Enterprise();
                    YX_Company model = new YX_Company();
                    model.YX_UserName = username;
                    model.YX_UserPwd = passwordMD5;
                    model.Name = comName;
                    model.YX_Province = provice;
                    model.YX_City = city;
                    model.YX_Address = address;
                    model.YX_Phone = phone;
                    model.YX_LinkName = linkman;
                    model.YX_SendEmail = email;
                    // With email validation on, ISPASS is forced to 2; otherwise the value comes
                    // from the Is_Flag setting.
                    string is_Email = config.GetKey_Value("Is_EmailValidate");
                    if (is_Email == "1")
                    {
                        model.ISPASS = 2;
                    }
                    else
                    {
                        model.ISPASS = int.Parse(config.GetKey_Value("Is_Flag"));
                    }
                    pas = passwordMD5;
                    usern = username;
                    // A failed save only sets the message; is_ok still flows to the return below
                    // so the caller shows no alert.
                    bool is_ok = bll.Enterprise_Add(model);
                    if (!is_ok) errMsg.Text = "【温馨提示：注册失败，请稍后再试!】";
                    if (is_Email == "1")
                    {
                        if (is_ok)
                        {
                            // Finds the new row by username, hash and the pending state 2 set
                            // above, to get its id for the confirmation link.
                            string sql = "Select distinct YX_id from YX_Company where YX_UserName=@UserName and YX_UserPwd=@UserPwd and isPass=2";
                            try
                            {
                                SqlDataReader sdr1 = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@UserName", usern), new SqlParameter("@UserPwd", pas) });
                                if (sdr1.Read())
                                {
                                    int comId = Convert.ToInt32(sdr1["YX_id"]);
                                    sdr1.Close();
                                    
                                    // The link token is the MD5 of the stored registration date,
                                    // so the confirmation page can rebuild it from the same
                                    // record.
                                    string emailFlag = FormsAuthentication.HashPasswordForStoringInConfigFile(bll.GetReg_Date(comId), "MD5");
                                    // Trailing slashes on webUrl are trimmed so the joined path
                                    // has one slash before Center.
                                    SendEmail.Send(email, "恭喜你注册成功", config.GetKey_Value("webUrl").TrimEnd('/') + "/Center/Reg_OK.aspx?type=com&value=" + emailFlag + "&name=" + usern);
                                    // Sends the browser to the static confirmation page, so the
                                    // click handler's alert is not reached on this path.
                                    Response.Redirect("../Reg_OK.htm");
                                }
                                else { sdr1.Close(); return false; }
                                sdr1.Close();
                            }
                            catch
                            {
                                return false;
                            }
                        }
                    }
                    return is_ok;
                }
            }

            return false;
        }
        /// <summary>
        /// Resets every message label this page writes to, so each call of Add_Action starts from
        /// empty text.
        /// </summary>
        private void DisposeValue()
        {
            lblCheckcode.Text = "";
            lblVQ1.Text = "";
            lblVQ2.Text = "";
            lblVQ3.Text = "";
            emailVailDate.Text = "";
            errMsg.Text = "";
        }
    }
}
