/*
 * Exercises the public pages, handlers and member accounts from anonymous and signed-in Browser
 * instances, using the admin account from AdminTests.LogIn to change settings and add articles.
 * Results are read from returned HTML, from database values through site.Scalar, and from the mail
 * log for activation and password mails. Flag reads an account's state column per member type,
 * LastMailTo extracts the newest message body for an address, N resolves a control's posted name,
 * and PublishJob posts a job with chosen region, trade and contact options. Names carry a Uid
 * suffix so searches and lookups find only the current test's data.
 */
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace ObriFen.Tests;

/// <summary>Public site and member accounts: header/footer, open/closed notice, searches, guestbook, login probe,
/// request filter, label handler, login, registration with activation, lost password.</summary>
[Collection("site")]
public class PublicTests(Site site)
{
    /// <summary>
    /// First eight hex characters of a new Guid, used as a per-test suffix on names, titles and
    /// keywords.
    /// </summary>
    static string Uid() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>The account's state column (flag/isPass/YX_Flag; 2 = waiting for activation) and the count of accounts with the name.</summary>
    object Flag(int type, string name, bool count = false) =>
        site.Scalar("select " + (count ? "count(*)" : type == 1 ? "Flag" : type == 2 ? "isPass" : "YX_Flag") + " from " + (type == 1 ? "YX_GeRenInfo" : type == 2 ? "YX_Company" : "YX_OrganInfo") + " where YX_UserName=@n", ("@n", name));

    /// <summary>The body of the last mail sent to the address (base64 bodies decoded).</summary>
    static string LastMailTo(Site site, string to)
    {
        // Slicing from the last "To: address" skips earlier mails to the same address; if none
        // exists, LastIndexOf gives -1 and the slice throws, failing the test.
        string log = site.MailLog(), msg = log[log.LastIndexOf("To: " + to)..];
        // Stops at the first END marker after that point, which closes that message's entry.
        msg = msg[..msg.IndexOf("------------ END")];
        // The body starts after the first blank line, either CRLF or LF, which ends the headers;
        // Trim drops the surrounding line breaks.
        string body = msg[Regex.Match(msg, "\r?\n\r?\n").Index..].Trim();
        // If "base64" appears anywhere in the message, the body is decoded from base64 as UTF-8
        // text.
        return msg.Contains("base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(body)) : body;
    }

    /// <summary>The posted name of the control with this ID (inside master pages and user controls).</summary>
    static string N(Browser b, string id) => Regex.Match(b.Html, "name=\"((?:[^\"]*\\$)?" + Regex.Escape(id) + ")\"") is { Success: true } m ? m.Groups[1].Value : id;

    /// <summary>
    /// Posts a job with the given region and trade; when contacts is true, the four cbLlink$0 to
    /// cbLlink$3 boxes are ticked with their index as value.
    /// </summary>
    static void PublishJob(Browser com, string name, string prov, string city, string trade, string tradeSec, bool contacts)
    {
        com.Get("/User/Company/publishJob.aspx");
        var f = new Dictionary<string, string>
        {
            ["txtJobName"] = name, ["rl"] = "全职", ["TextBox1"] = "30", ["txtNumber"] = "2", ["txtJobDes"] = "负责软件开发", ["TextBox2"] = "五险一金",
            ["prov"] = prov, ["city"] = city, ["tradeClass"] = trade, ["tradeClassSec"] = tradeSec, ["Button3"] = "发布职位"
        };
        // The visitor search test expects phone and mail on the job page only for the job posted
        // with these boxes ticked.
        if (contacts) for (int i = 0; i < 4; i++) f["cbLlink$" + i] = i.ToString();
        com.Post(f);
    }

    [Fact]
    public void HeaderAndFooterShowTheDefaultTemplates()
    {
        string webName = site.Scalar("select webName from Velvilix_config").ToString();
        var b = site.Browser();
        foreach (var page in new[] { "/default.aspx", "/User/SearchResult.aspx", "/Individual/RegionGeRen.aspx" })
        {
            b.Get(page);
            // The header must sit in a span whose id ends in _topStr and contain the site name
            // read from Velvilix_config.
            Assert.Matches("<span id=\"\\w+_topStr\"><div id=\"head\">.*" + webName, b.Html);
            Assert.Contains("<div id=\"foot\">", b.Html);
        }
    }

    [Fact]
    public void OpenClosedNoticeFollowsTheSiteSetting()
    {
        string note = site.Scalar("select closeRead from Velvilix_config").ToString();
        var b = site.Browser();
        // While the site is open the handler writes nothing; the close note handler serves the
        // closeRead text.
        Assert.Equal("", b.Get("/webOpenClose.ashx"));
        Assert.Contains(note, b.Get("/webCloseNote.ashx"));
        var admin = AdminTests.LogIn(site);
        void SetOpen(string v)
        {
            admin.Get("/ObriFen/admin/system_Config.aspx");
            admin.Post(new() { ["BasicConfig1$webOpen"] = v, ["BasicConfig1$btnSaveInfo"] = "保存设置" });
        }
        try
        {
            // With webOpen 2 the handler writes a document.write table holding the note, and each
            // listed page includes the handler's script tag.
            SetOpen("2");
            Assert.Matches("^document.write\\('<table.*" + note, b.Get("/webOpenClose.ashx"));
            foreach (var page in new[] { "/default.aspx", "/User/SearchResult.aspx", "/SearchAgencies.aspx?typeId=0", "/HrSearch.aspx" })
                Assert.Contains("<script type=\"text/javascript\" src=\"/webOpenClose.ashx\"></script>", b.Get(page));
            // With webOpen 0 the handler instead writes a redirect to webCloseNote.ashx, which
            // serves the note.
            SetOpen("0");
            string go = Regex.Match(b.Get("/webOpenClose.ashx"), "window.location.href=\"([^\"]*)\"").Groups[1].Value;
            Assert.Equal(site.BaseUrl + "/webCloseNote.ashx", go);
            Assert.Contains(note, b.Get(go));
        }
        finally { SetOpen("1"); }
        Assert.Equal("", b.Get("/webOpenClose.ashx"));
    }

    [Fact]
    public void VisitorFindsJobsByKeywordRegionAndTradeAndOpensThemWithTheAllowedContacts()
    {
        string u = Uid();
        var com = Members.RegisterCompany(site, "c" + u);
        // The first job is in prov 2, city 3, trade 1/1 with contacts; the second in prov 4, city
        // 7, trade 2/3 without.
        PublishJob(com, "开发" + u, "2", "3", "1", "1", true);
        PublishJob(com, "销售" + u, "4", "7", "2", "3", false);
        var b = site.Browser();
        b.Get("/User/SearchResult.aspx?KeyWords=" + u);
        Assert.Contains("开发" + u, b.Html);
        Assert.Contains("销售" + u, b.Html);
        b.Get("/User/SearchResult.aspx");
        // Region and trade filters that match only the first job; the next post with an unmatched
        // keyword shows the empty-result text.
        b.Post(new() { ["prov"] = "2", ["city"] = "3", ["tradeClass"] = "1", ["tradeClassSec"] = "1" });
        Assert.Contains("开发" + u, b.Html);
        Assert.DoesNotContain("销售" + u, b.Html);
        b.Post(new() { ["KeyWords"] = "无此职位" + u });
        Assert.DoesNotContain("开发" + u, b.Html);
        Assert.Contains("暂无你所搜索的相关信息", b.Html);

        // Maps each job title to its jobID from the result links; \S+? stops the title at the
        // closing tag.
        var ids = Regex.Matches(b.Get("/User/SearchResult.aspx?KeyWords=" + u), "JobView.aspx\\?jobID=(\\d+)\">(\\S+?)</a>").ToDictionary(m => m.Groups[2].Value, m => m.Groups[1].Value);
        b.Get("/User/Person/JobView.aspx?jobID=" + ids["开发" + u]);
        Assert.Contains("开发" + u, b.Html);
        // The phone and mail come from the company registration form in Members.Register, shown
        // because the contact boxes were ticked.
        Assert.Contains("电话:010-12345678", b.Html);
        Assert.Contains("邮箱 :" + Members.Email("c" + u), b.Html);
        b.Get("/User/Person/JobView.aspx?jobID=" + ids["销售" + u]);
        Assert.Contains("销售" + u, b.Html);
        Assert.DoesNotContain("电话:", b.Html);
        b.Get("/User/Company/JobView.aspx?jobID=" + ids["开发" + u]);
        Assert.Contains("开发" + u, b.Html);
        Assert.Contains("电话:010-12345678", b.Html);
    }

    [Fact]
    public void VisitorFindsSwitchedOnResumesByRegionAndTrade()
    {
        string u = Uid();
        var p = Members.RegisterPerson(site, "p" + u);
        // 甲 and 丙 use trade 1/2, 乙 uses 3/5; every resume is in prov3 2, city3 3.
        foreach (var (title, trade, sec) in new[] { ("甲" + u, "1", "2"), ("乙" + u, "3", "5"), ("丙" + u, "1", "2") })
        {
            p.Get("/User/Person/JianLiZhong.aspx");
            p.Post(new()
            {
                ["TextBox19"] = "简历" + title, ["TextBox1"] = "王五", ["TextBox2"] = "1990-01-01", ["TextBox3"] = "13800000000", ["TextBox12"] = "2027-01-01",
                ["prov3"] = "2", ["city3"] = "3", ["tradeClass"] = trade, ["tradeClassSec"] = sec, ["Button1"] = "保存"
            });
            if (!title.StartsWith("丙")) p.Get("/User/Person/IsShiYongJianLi.aspx?YX_ID=" + site.Scalar("select YX_ID from YX_Jianli where YX_MingCheng=@t", ("@t", "简历" + title)));
        }
        var b = site.Browser();
        b.Get("/User/SearchCompany.aspx?prov=2&tradeClass=1&tradeClassSec=2");
        Assert.Contains("简历甲" + u, b.Html);
        Assert.DoesNotContain("简历乙" + u, b.Html);
        Assert.DoesNotContain("简历丙" + u, b.Html);
        Assert.Contains("简历乙" + u, b.Get("/User/SearchCompany.aspx?tradeClass=3"));
        b.Get("/User/SearchCompany.aspx");
        b.Post(new() { ["prov"] = "2", ["city"] = "3", ["tradeClass"] = "1", ["tradeClassSec"] = "2" });
        Assert.Contains("简历甲" + u, b.Html);
        // Region prov 4 with city 0 matches none of the resumes, giving the empty-result text.
        b.Post(new() { ["prov"] = "4", ["city"] = "0" });
        Assert.DoesNotContain("简历甲" + u, b.Html);
        Assert.Contains("暂无你所搜索的相关信息", b.Html);
    }

    [Fact]
    public void VisitorFindsApprovedArticlesAndTheHitCounterCountsViews()
    {
        string u = Uid();
        var admin = AdminTests.LogIn(site);
        admin.Get("/admin/InforChannel/ChannelAnd.aspx");
        // N finds the real posted names of the channel form fields, which carry master page or
        // user control prefixes.
        admin.Post(new() { [N(admin, "txtName")] = "频道" + u, [N(admin, "txtFolder")] = "ch" + u, [N(admin, "submit")] = "提交" });
        admin.Get("/admin/Add_Article.aspx");
        // The new channel's id is read from its option in the article form's channel list.
        string channel = Regex.Match(admin.Html, "<option[^>]*value=\"(\\d+)\"[^>]*>频道" + u).Groups[1].Value;
        foreach (var title in new[] { "甲文章" + u, "乙文章" + u, "丙文章" + u })
        {
            admin.Get("/admin/Add_Article.aspx?channelID=" + channel);
            var f = new Dictionary<string, string>
            {
                ["channelId_droplist"] = channel, ["classId_droplistVal"] = "0", ["title_text"] = title, ["artDes_text"] = "简介", ["artKeyword_text"] = "招聘" + u,
                ["FCKeditor1"] = "正文", ["addArtBtn"] = "提交"
            };
            // Only 甲 and 乙 get stateNow_lable on; 丙 is saved without it and stays out of the
            // keyword search.
            if (!title.StartsWith("丙")) f["stateNow_lable"] = "on";
            admin.Post(f);
        }
        var b = site.Browser();
        b.Get("/HrSearch.aspx?keyword=" + u);
        Assert.Contains("甲文章" + u, b.Html);
        Assert.Contains("乙文章" + u, b.Html);
        Assert.DoesNotContain("丙文章" + u, b.Html);
        object id = site.Scalar("select articleID from Velvilix_Article where title=@t", ("@t", "甲文章" + u));
        // Two valid hits and one with a non-numeric id leave the new article at exactly 2 hits.
        b.Get("/HitChange.ashx?Type=NewHr&id=" + id);
        b.Get("/HitChange.ashx?Type=NewHr&id=" + id);
        b.Get("/HitChange.ashx?Type=NewHr&id=x");
        Assert.Equal(2L, site.Scalar("select hits from Velvilix_Article where articleID=@i", ("@i", id)));
    }

    [Fact]
    public void VisitorFindsCompaniesAndInstitutionsByTypeAndKeyword()
    {
        string u = Uid();
        Members.RegisterCompany(site, "c" + u);
        // The institution is registered with typeId 2, so it appears under typeId=2 but not
        // typeId=1.
        Members.RegisterInstitution(site, "o" + u, 2);
        var b = site.Browser();
        Assert.Contains("c" + u + "公司", b.Get("/SearchAgencies.aspx?typeId=0&keywords=c" + u));
        Assert.Contains("o" + u + "学院", b.Get("/SearchAgencies.aspx?typeId=2&keywords=o" + u));
        Assert.DoesNotContain("o" + u + "学院", b.Get("/SearchAgencies.aspx?typeId=1&keywords=o" + u));
    }

    [Fact]
    public void GuestbookMessagesAreSavedAndListed()
    {
        string u = Uid();
        var b = site.Browser();
        foreach (var who in new[] { "甲" + u, "乙" + u })
        {
            b.Get("/onlineMsg.aspx");
            b.Post(new() { ["msguser"] = who, ["tel"] = "13800000000", ["other"] = "QQ 10000", ["msg"] = "你好，" + who, ["addmsgBtn"] = "提交留言" });
            // A saved message redirects to msg.htm; the post with an empty message stays on the
            // form and stores nothing.
            Assert.EndsWith("/msg.htm", b.Url);
        }
        b.Get("/onlineMsg.aspx");
        b.Post(new() { ["msguser"] = "丙" + u, ["msg"] = "", ["addmsgBtn"] = "提交留言" });
        Assert.EndsWith("/onlineMsg.aspx", b.Url);
        Assert.Equal(0L, site.Scalar("select count(*) from onlinemsg where msguser=@u", ("@u", "丙" + u)));
        b.Get("/msglist.aspx");
        Assert.Contains("你好，甲" + u, b.Html);
        Assert.Contains("你好，乙" + u, b.Html);
    }

    [Fact]
    public void LoginProbeAnswersForEachMemberTypesCookie()
    {
        string u = Uid();
        var members = new Dictionary<string, Browser>
        {
            ["person"] = Members.RegisterPerson(site, "p" + u), ["com"] = Members.RegisterCompany(site, "c" + u), ["other"] = Members.RegisterInstitution(site, "o" + u)
        };
        foreach (var type in members.Keys)
        {
            // A signed-out browser gets "0" for every type; each member's browser gets "1" only
            // for its own type, 3 types by 4 browsers.
            Assert.Equal("0", site.Browser().Get("/loginShow.ashx?loginType=" + type));
            foreach (var (who, b) in members) Assert.Equal(who == type ? "1" : "0", b.Get("/loginShow.ashx?loginType=" + type));
        }
    }

    [Fact]
    public void RequestsWithSqlWordsAreSentToTheHomePage()
    {
        var b = site.Browser();
        // SQL words in the query string or in a posted field send the request to default.aspx; a
        // plain keyword stays on the search page.
        b.Get("/User/SearchResult.aspx?KeyWords=" + Uri.EscapeDataString("1;delete from YX_Job"));
        Assert.EndsWith("/default.aspx", b.Url);
        b.Get("/onlineMsg.aspx");
        b.Post(new() { ["msguser"] = "x", ["msg"] = "select * from onlinemsg", ["addmsgBtn"] = "提交留言" });
        Assert.EndsWith("/default.aspx", b.Url);
        b.Get("/User/SearchResult.aspx?KeyWords=" + Uid());
        Assert.Contains("/User/SearchResult.aspx", b.Url);
    }

    [Fact]
    public void LabelHandlerRendersTheLabelsItIsSent()
    {
        string webName = site.Scalar("select webName from Velvilix_config").ToString();
        string title = site.Scalar("select webTitle from Velvilix_config").ToString();
        // The [$WebName$] and [$WebTitle$] labels are replaced from config, and <Q> comes back as
        // "?".
        Assert.Equal("欢迎访问" + webName + "?" + title, site.Browser().Get("/ValroRex/Web/DoHtmlLabel.ashx?sendParam=" + Uri.EscapeDataString("欢迎访问[$WebName$]<Q>[$WebTitle$]")));
        // The article loop block contributes nothing to the expected output; only the prefix and
        // the site name remain.
        Assert.Equal("列表" + webName, site.Browser().Get("/ValroRex/Web/DoHtmlLabel.ashx?sendParam=" + Uri.EscapeDataString("列表<!--$[*Article*]{5}<li>[title]</li>$-->[$WebName$]")));
    }

    [Fact]
    public void MembersLogInToTheirOwnAreaAndAWrongPasswordIsRefused()
    {
        string u = Uid();
        // Each tuple holds the name, member type, cookie name, home reached after login, and page
        // a wrong password ends on.
        var homes = new[] { ("p" + u, 1, "Person", "/User/Person/Index.aspx", "/Person/index.aspx"), ("c" + u, 2, "Company", "/User/Company/Index.aspx", "/Company/Index.aspx"),
            ("o" + u, 3, "Other", "/User/Organization/Admin_Index.aspx", "/Organization/Index.aspx") };
        Members.RegisterPerson(site, "p" + u); Members.RegisterCompany(site, "c" + u); Members.RegisterInstitution(site, "o" + u);
        foreach (var (name, type, cookie, home, refused) in homes)
        {
            var b = Members.LogIn(site, name, type);
            Assert.EndsWith(home, b.Url);
            Assert.Contains("username=" + name, b.Cookie(cookie));
            var wrong = Members.LogIn(site, name, type, "wrong" + u);
            Assert.EndsWith(refused, wrong.Url);
            Assert.Contains("登录失败", wrong.Html);
            // A refused login leaves no member cookie and shows 登录失败.
            Assert.Null(wrong.Cookie(cookie));
        }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void RegistrationWaitsForTheMailedActivationAndATakenNameIsRefused(int type)
    {
        string name = "r" + Uid();
        var b = Members.Register(site, type, name);
        // Registration ends on Reg_OK.htm with the account's state column at 2 until the mailed
        // link is followed.
        Assert.EndsWith("Reg_OK.htm", b.Url);
        Assert.Equal(2L, Flag(type, name));
        string link = null;
        // Polls the mail log up to 50 times at 100 ms, about five seconds, for the activation
        // link.
        for (int i = 0; i < 50 && (link = Members.ActivationLink(site, name)) == null; i++) Thread.Sleep(100);
        Assert.Contains(link, site.MailLog());
        Assert.StartsWith(site.BaseUrl + (type == 1 ? "/User/Reg_OK.aspx?type=person" : type == 2 ? "/Center/Reg_OK.aspx?type=com" : "/Center/Reg_OK.aspx?type=other"), link);
        // The same link with value=0 is refused with 激活失败; the real link sets the state to 1.
        Assert.Contains("激活失败", site.Browser().Get(Regex.Replace(link, "value=\\w+", "value=0")));
        b.Get(link);
        Assert.Contains("帐号已激活", b.Html);
        Assert.Equal(1L, Flag(type, name));
        Assert.Contains("/User/", Members.LogIn(site, name, type).Url);

        // Registering the same name again is refused and the count of accounts with that name
        // stays 1; a new name with the same mail address is refused too.
        var again = Members.Register(site, type, name);
        Assert.Contains("该用户名称<font color='blue'>" + name + "</font>已经存在", again.Html);
        Assert.Equal(1L, Flag(type, name, true));
        var sameMail = Members.Register(site, type, name + "b", email: Members.Email(name));
        Assert.Contains("该邮箱：<font color='blue'>" + Members.Email(name) + "</font>已经存在", sameMail.Html);
    }

    [Fact]
    public void LostPasswordIsReplacedAndMailedForEachMemberType()
    {
        string u = Uid();
        Members.RegisterPerson(site, "p" + u); Members.RegisterCompany(site, "c" + u); Members.RegisterInstitution(site, "o" + u);
        foreach (var (name, type) in new[] { ("p" + u, 1), ("c" + u, 2), ("o" + u, 3) })
        {
            var b = site.Browser();
            b.Get("/User/FindNo.aspx");
            // A wrong address is refused first; the correct one resets the password and mails it.
            b.Post(new() { ["ddltype"] = type.ToString(), ["txtUserName"] = name, ["txtEmail"] = "x" + Members.Email(name), ["btnSubmit"] = "找回密码" });
            Assert.Contains("用户名或电子邮箱有误", b.Html);
            b.Post(new() { ["ddltype"] = type.ToString(), ["txtUserName"] = name, ["txtEmail"] = Members.Email(name), ["btnSubmit"] = "找回密码" });
            Assert.Contains("密码已经重置", b.Html);
            Assert.DoesNotContain("操作有误", b.Html);
            string pwd = Regex.Match(LastMailTo(site, Members.Email(name)), "你的新密码是：(\\S+)").Groups[1].Value;
            // The mailed password has 36 characters of hex digits and hyphens; it logs in and the
            // original password no longer reaches /User/.
            Assert.Matches("^[0-9a-f-]{36}$", pwd);
            Assert.Contains("/User/", Members.LogIn(site, name, type, pwd).Url);
            Assert.DoesNotContain("/User/", Members.LogIn(site, name, type).Url);
        }
    }
}
