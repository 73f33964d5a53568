/*
 * Handles organization sign-up. On first load it shows up to three configured verification
 * questions. On submit, add_Click reads the posted form, hashes the password and fills an
 * OrganInfo model, then runs checks in a fixed order: username taken, blacklisted username,
 * duplicate email when enabled, image captcha, then question answers. Each failing check writes a
 * label message and returns. After InterRegInfo.InterReg succeeds, the new row is found again by
 * username and password hash to get its ID, which drives either a verification email or an
 * immediate cookie login. All switches are string values read from VelvilixConfig.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using ObriFen.Common;
using ObriFen.BLL;

namespace ObriFen.Web.User.Organization
{
    public partial class Inter_reg : System.Web.UI.Page
    {
        protected VelvilixConfig config = new VelvilixConfig();
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs only on the first request. The question labels keep their text across
            // postbacks through view state, and add_Click later relies on that text to decide
            // which answers to check.
            if (!IsPostBack)
            {
                string Is_ValidateQ = config.GetKey_Value("Is_ValidateQ");
                if (Is_ValidateQ == "1")
                {
                    ValiDateQ1.Visible = true;
                    ValiDateQ2.Visible = true;
                    ValiDateQ3.Visible = true;
                    lblQ_1.Text = config.GetKey_Value("Q_1");
                    lblQ_2.Text = config.GetKey_Value("Q_2");
                    // Questions 2 and 3 are optional, and an empty config value hides that row;
                    // question 1 is shown whenever the feature is on.
                    if (string.IsNullOrEmpty(lblQ_2.Text)) ValiDateQ2.Visible = false;
                    lblQ_3.Text = config.GetKey_Value("Q_3");
                    if (string.IsNullOrEmpty(lblQ_3.Text)) ValiDateQ3.Visible = false;

                }
            }
        }
        /// <summary>
        /// Clears every message label so that a message from an earlier failed submit does not
        /// linger after the next attempt.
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
        protected void add_Click(object sender, EventArgs e)
        {
            DisposeValue();
            string RegType = Request.Form["regType"];
            string Mem_Name = string.IsNullOrEmpty(Request.Form["txtMem_Name"]) ? string.Empty : Request.Form["txtMem_Name"];
            string Prov = Request.Form["prov"];
            string CityName = Request.Form["city"];
            string Address = Request.Form["txtAddress"];
            string Phone = Request.Form["txtPhone"];
            string Linkman = Request.Form["txtLinkManName"];
            string Email = Request.Form["txtEmail"];
            string UserName = string.IsNullOrEmpty(Request.Form["txtUserName"]) ? string.Empty : Request.Form["txtUserName"];
            // Only the username is required here; other fields that are absent from the form
            // arrive as null and flow into the model as such.
            if (UserName.Equals(string.Empty))
            {
                alert.show("用户名不能为空");
                return;
            }
            // The stored value is the MD5 hex digest, and the lookup after the insert matches
            // against this same string, so both places must hash the same way.
            string PWD = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(Request.Form["txtPassword"], "md5");

            ObriFen.Model.OrganInfo Model = new ObriFen.Model.OrganInfo();
            Model.YX_UserName = UserName;
            Model.yx_interAddress = Address;
            Model.yx_interTel = Phone;
            Model.yx_interEmail = Email;
            Model.yx_Interlinkman = Linkman;
            Model.yx_interPawd = PWD;
            // DBNull.Value.ToString() yields an empty string, so these fields are stored as empty
            // rather than null.
            Model.YX_Count = System.DBNull.Value.ToString();
            // Province and city are joined with a comma, e.g. "ProvA" and "CityB" become
            // "ProvA,CityB".
            Model.yx_interArea = Prov + "," + CityName;
            Model.yx_interFax = System.DBNull.Value.ToString();
            Model.yx_interUrl = System.DBNull.Value.ToString();
            Model.yx_interZip = System.DBNull.Value.ToString();
            Model.YX_Type = int.Parse(RegType);
            Model.yx_InterName = Mem_Name;

            bool flag = false;

            SqlParameter[] userParameters = { new SqlParameter("@UserName", UserName) };
            SqlDataReader sqlreader1 = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select top 1 YX_ID from YX_OrganInfo  where YX_UserName=@UserName", userParameters);
            // Any returned row means the name is already taken. The reader is closed explicitly on
            // both the early-return path and the fall-through path.
            while (sqlreader1.Read())
            {
                errMsg.Text = "【温馨提示：该用户名称<font color='blue'>" + HttpUtility.HtmlEncode(UserName) + "</font>已经存在!请另换一个!】";
                sqlreader1.Close();
                return;
            }
            sqlreader1.Close();
            //限制用户名
            string Reg_NodeUserName = config.GetKey_Value("No_Reg_UserName");
            string[] protName;
            // The blacklist is a pipe-separated list matched exactly and case-sensitively. With
            // "admin|root", "root" is refused but "Root" is accepted.
            protName = Reg_NodeUserName.Split('|');
            foreach (string words in protName)
            {
                if (words == UserName)
                {
                    errMsg.Text = "【温馨提示：该用户名称<font color='blue'>" + HttpUtility.HtmlEncode(UserName) + "</font>禁止注册!请另换一个!】";
                    return;
                }
            }
            //邮箱限制
            if (config.GetKey_Value("Is_EmailOneByOne") == "0")
            {
                // A missing email field is sent as an empty string so the parameter always carries
                // a value.
                SqlParameter[] emailParameters = { new SqlParameter("@Email", (object)Email ?? string.Empty) };
                SqlDataReader sqlreader2 = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "Select top 1 YX_ID from YX_OrganInfo where  yx_interEmail=@Email", emailParameters);
                if (sqlreader2.Read())
                {
                    emailVailDate.Text = "【温馨提示：该邮箱：<font color='blue'>" + HttpUtility.HtmlEncode(Email) + "</font>已经存在!请另换一个!】";
                    sqlreader2.Close();
                    return;
                }
                sqlreader2.Close();
            }

            // A missing session entry is reported as disabled cookies, because the expected
            // captcha text is kept in session state.
            if (config.GetKey_Value("Is_ValidateImg") == "1")
            {
                //验证码是否存在和正确
                if (Session["CheckCode"] == null)
                {
                    lblCheckcode.Text = "您的浏览器设置已被禁用 Cookies，您必须设置浏览器允许使用 Cookies 选项后才能使用本系统。";
                    lblCheckcode.Visible = true;
                    return;
                }
                else
                {
                    // The comparison ignores case, so "aB3d" typed for "AB3D" passes.
                    if (string.Compare(Session["CheckCode"].ToString(), txtCheckCode.Text, true) != 0)
                    {
                        lblCheckcode.Text = "温馨提示：验证码错误，请输入正确的验证码。";
                        lblCheckcode.Visible = true;
                        return;
                    }
                }
            }
            //验证注册问题
            if (config.GetKey_Value("Is_ValidateQ") == "1")
            {
                // Answers must equal the configured text exactly, including case and whitespace.
                if (txtA_1.Text != config.GetKey_Value("A_1"))
                {
                    lblVQ1.Text = "温馨提示：验证问题错误答案错误，请输入正确的验证答案。";
                    return;
                }
                // The second and third answers are checked only when their question label carries
                // text restored from view state, which matches the rows hidden in Page_Load.
                if (!string.IsNullOrEmpty(lblQ_2.Text) || (lblQ_2.Text != ""))
                {
                    if (txtA_2.Text != config.GetKey_Value("A_2"))
                    {
                        lblVQ2.Text = "温馨提示：验证问题错误答案错误，请输入正确的验证答案。";
                        return;
                    }
                }
                if (!string.IsNullOrEmpty(lblQ_3.Text) || (lblQ_3.Text != ""))
                {
                    if (txtA_3.Text != config.GetKey_Value("A_3"))
                    {
                        lblVQ3.Text = "温馨提示：验证问题错误答案错误，请输入正确的验证答案。";
                        return;
                    }
                }
            }

            // With email verification on, the account is inserted with YX_Flag 2; otherwise the
            // flag is parsed from the Is_Flag setting.
            string SendEmail = config.GetKey_Value("Is_EmailValidate");
            if (SendEmail == "1")
            {
                Model.YX_Flag = 2;
            }
            else
            {
                Model.YX_Flag = int.Parse(config.GetKey_Value("Is_Flag"));
            }
            if (!flag)
            {



                // R stays -1 if InterReg throws, because the exception is swallowed, so a thrown
                // error and a failed insert both end in the generic failure message.
                int R = -1;
                try { R = new InterRegInfo().InterReg(Model); }
                catch { }
                if (R != -1)
                {
                    try
                    {
                        SqlParameter[] loginParameters = {
                            new SqlParameter("@UserName", UserName),
                            new SqlParameter("@Pwd", PWD) };
                        // The new row's ID is recovered by matching the username and password hash
                        // that were just inserted.
                        SqlDataReader sqlreader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select top 1 YX_ID from YX_OrganInfo  where YX_UserName=@UserName and yx_interPawd=@Pwd", loginParameters);
                        while (sqlreader.Read())
                        {
                            string iD = sqlreader[0].ToString();
                            sqlreader.Close();
                            if (SendEmail == "1")
                            {
                                string V_Email = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(UserName, "MD5");
                                // The verification code is the MD5 of the account's registration
                                // date. It is sent with the username in a link to
                                // Center/Reg_OK.aspx, and webUrl's trailing slash is trimmed so
                                // the path joins with a single slash.
                                string V_Code = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(new InterRegInfo().GetReg_Date(int.Parse(iD)), "MD5");
                                ObriFen.Common.SendEmail.Send(Email, "恭喜你注册成功", config.GetKey_Value("webUrl").TrimEnd('/') + "/Center/Reg_OK.aspx?type=other&value=" + V_Code + "&name=" + UserName + "");
                                Response.Redirect("../Reg_OK.htm");
                            }
                            else
                            {
                                // Without email verification the user is logged straight in: the
                                // name and new ID go to Cookie.setCookie, and the page moves on to
                                // Admin_Index.aspx.
                                Cookie.setCookie(3, UserName, iD);//并建立cookie
                                alert.showAndGo("恭喜你注册成功,请进入管理后台，完善你的资料信息！", "Admin_Index.aspx");
                            }
                        }
                        sqlreader.Close();
                    }
                    catch { }
                }
                else
                {
                    errMsg.Text = "【温馨提示：注册失败，请稍后再试!】";
                }

            }
        }
    }
}
