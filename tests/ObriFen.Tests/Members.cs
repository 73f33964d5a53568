using System.Text.RegularExpressions;

namespace ObriFen.Tests;

/// <summary>Member accounts made through the real pages: registration (captcha, configured questions), the mailed
/// activation link, and the member login (type 1 person, 2 company, 3 institution). The password is Password.</summary>
public static class Members
{
    public const string Password = "pw123456";

    public static string Email(string name) => name + "@test.example";

    public static Browser RegisterPerson(Site site, string name) => Activate(site, Register(site, 1, name), name, 1);
    public static Browser RegisterCompany(Site site, string name) => Activate(site, Register(site, 2, name), name, 2);
    public static Browser RegisterInstitution(Site site, string name, int typeId = 1) => Activate(site, Register(site, 3, name, typeId), name, 3);

    /// <summary>Fills and posts the registration page of the member type (1 person, 2 company, 3 institution); the account then waits for activation.</summary>
    public static Browser Register(Site site, int type, string name, int typeId = 1, string email = null)
    {
        email ??= Email(name);
        var b = site.Browser();
        b.Get("/tools/checkcode.aspx");
        var f = type == 1 ? new Dictionary<string, string> { ["TextBox1"] = email, ["TextBox2"] = name, ["TextBox3"] = Password, ["TextBox4"] = Password, ["ImageButton1.x"] = "5", ["ImageButton1.y"] = "5" }
            : type == 2 ? new()
            {
                ["regUserName_text"] = name, ["regPassword_text"] = Password, ["regPasswordBak_text"] = Password, ["regComName_text"] = name + "公司",
                ["prov"] = "1", ["city"] = "1", ["regAddr_text"] = "人民路1号", ["regPhone_text"] = "010-12345678", ["regLinkName_text"] = "张三",
                ["regEmail_text"] = email, ["regComBtn"] = "注册"
            }
            : new()
            {
                ["regType"] = typeId.ToString(), ["txtUserName"] = name, ["txtPassword"] = Password, ["txtMem_Name"] = name + "学院",
                ["prov"] = "1", ["city"] = "1", ["txtAddress"] = "人民路2号", ["txtPhone"] = "010-87654321", ["txtLinkManName"] = "李四",
                ["txtEmail"] = email, ["add"] = "注册"
            };
        b.Get(type == 1 ? "/Individual/RegionGeRen.aspx" : type == 2 ? "/User/Company/Reg_Enterprise.aspx" : "/User/Organization/Inter_reg.aspx");
        f["txtCheckCode"] = b.CheckCode();
        for (int i = 1; i <= 3; i++) f["txtA_" + i] = site.Scalar("select A_" + i + " from Velvilix_config")?.ToString();
        b.Post(f);
        return b;
    }

    /// <summary>Posts the login form of User/Login.aspx and follows the page's script redirect.</summary>
    public static Browser LogIn(Site site, string name, int type, string password = Password, Browser b = null)
    {
        b ??= site.Browser();
        b.Get("/User/Login.aspx");
        b.Post(new() { ["txtUserName"] = name, ["txtPwd"] = password, ["type"] = type.ToString(), ["__VIEWSTATE"] = null, ["__EVENTVALIDATION"] = null });
        var go = Regex.Match(b.Html, "location.href='([^']*)'");
        if (go.Success) b.Get(new Uri(new Uri(b.Url), go.Groups[1].Value).PathAndQuery);
        return b;
    }

    /// <summary>The activation link mailed for the user name: the site's address from the webUrl setting, then path and query.</summary>
    public static string ActivationLink(Site site, string name)
    {
        var m = Regex.Match(site.MailLog(), Regex.Escape(new Uri(site.BaseUrl).Authority) + "/(User|Center)/Reg_OK\\.aspx\\?type=\\w+&(name=" + name + "&value=\\w+|value=\\w+&name=" + name + "(?![\\w-]))");
        return m.Success ? "http://" + m.Value : null;
    }

    /// <summary>Follows the mailed activation link, then logs in.</summary>
    public static Browser Activate(Site site, Browser b, string name, int type)
    {
        string link = null;
        for (int i = 0; i < 50 && (link = ActivationLink(site, name)) == null; i++) Thread.Sleep(100);
        if (link != null) b.Get(link);
        return LogIn(site, name, type, Password, b);
    }
}
