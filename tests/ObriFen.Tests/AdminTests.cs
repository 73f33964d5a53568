/*
 * Covers administrator login and logout, and supplies LogIn, which the other test classes use to
 * get a browser already inside the admin frame.
 */
using Xunit;

namespace ObriFen.Tests;

[Collection("site")]
public class AdminTests(Site site)
{
    /// <summary>Logs the seeded administrator in (captcha read from the session, as the page compares it).</summary>
    public static Browser LogIn(Site site)
    {
        var b = site.Browser();
        b.Get("/admin/Default.aspx");
        // The login page is loaded both before and after the captcha image is fetched.
        b.Get("/admin/tools/checkcode.aspx");
        b.Get("/admin/Default.aspx");
        b.Post(new() { ["userloginname"] = "admin", ["userloginpwd"] = "admin888", ["txtCheckCode"] = b.CheckCode(), ["login.x"] = "5", ["login.y"] = "5" });
        return b;
    }

    [Fact]
    public void AdministratorLogsInToTheFrameAndALoginIsLogged()
    {
        var wrong = site.Browser();
        wrong.Get("/admin/tools/checkcode.aspx");
        wrong.Get("/admin/Default.aspx");
        // A wrong captcha is refused even with the correct password.
        wrong.Post(new() { ["userloginname"] = "admin", ["userloginpwd"] = "admin888", ["txtCheckCode"] = "00000", ["login.x"] = "5", ["login.y"] = "5" });
        Assert.Contains("验证码错误", wrong.Html);

        string logged = "select count(*) from Velvilix_loginLog where userName='admin' and loginResult='成功'";
        // Counts successful admin logins, so the login made by LogIn shows as exactly one more
        // row.
        long before = (long)site.Scalar(logged);
        var b = LogIn(site);
        Assert.EndsWith("/admin/index.aspx", b.Url);
        Assert.Contains("exit", b.Html);
        Assert.Equal(before + 1, (long)site.Scalar(logged));
        Assert.Contains("src=\"images/icon01.png\"", b.Html);
        Assert.Contains("PNG", b.Get("/admin/images/icon01.png"));

        b.Get("/admin/index.aspx");
        // Posting with exit as the target logs out. From then on, index.aspx sends the browser
        // back to the login page.
        b.Post(new(), "exit");
        Assert.EndsWith("/admin/Default.aspx", b.Url);
        b.Get("/admin/index.aspx");
        Assert.EndsWith("/admin/Default.aspx", b.Url);
    }
}
