/*
 * Drives the job seeker's member pages end to end through Browser instances, with companies
 * registered alongside to publish jobs and receive applications, and checks each outcome twice: in
 * the returned HTML and in the database through site.Scalar. The browser returned by
 * Members.RegisterPerson has already gone through activation and LogIn, so tests start on a
 * signed-in session. AddResume and PublishJob post a form and then look up the new row's id by its
 * title or job name, and later steps put that id in query strings. Names carry a Uid suffix so
 * lookups by name match only the current test's rows.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ObriFen.Tests;

/// <summary>Job seeker area: home and counters, resumes, switching them on, job search, bookmarks,
/// applications, cover letters, e-mail and password, logout.</summary>
[Collection("site")]
public class PersonTests(Site site)
{
    /// <summary>
    /// The first eight hex characters of a new Guid, e.g. "3f2a9c1b", appended to names and titles
    /// so each test's rows can be told apart from earlier runs.
    /// </summary>
    static string Uid() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// Fields of the Chinese resume form; the attachment test expects them stored as "1-2|3-5|3|6":
    /// prov 1 and city 2 become YX_NowAddress "1-2", prov2 3 and city2 5 become "3-5", then
    /// tradeClass and tradeClassSec.
    /// </summary>
    static Dictionary<string, string> Resume(string title) => new()
    {
        ["TextBox19"] = title, ["TextBox1"] = "张三", ["TextBox2"] = "1990-01-02", ["TextBox3"] = "13800000000", ["TextBox12"] = "2026-01-01",
        ["DropDownList1"] = "本科", ["prov"] = "1", ["city"] = "2", ["prov2"] = "3", ["city2"] = "5", ["tradeClass"] = "3", ["tradeClassSec"] = "6",
        ["RadioButtonList1"] = "全职", ["Button1"] = "x"
    };

    /// <summary>
    /// Finds the id by the resume's unique title; if no row matches, Scalar gives null and
    /// Convert.ToInt32 turns that into 0 instead of throwing.
    /// </summary>
    int ResumeId(string title) => Convert.ToInt32(site.Scalar("select YX_ID from YX_Jianli where YX_MingCheng=@t", ("@t", title)));

    int AddResume(Browser b, string title)
    {
        // The blank form is loaded first so the following Post has a page to submit from.
        b.Get("/User/Person/JianLiZhong.aspx");
        b.Post(Resume(title));
        return ResumeId(title);
    }

    /// <summary>Publishes a job through the company's publishJob.aspx with the given job kind (工作性质); returns its id.</summary>
    int PublishJob(Browser com, string name, string kind = "全职")
    {
        com.Get("/User/Company/publishJob.aspx");
        // These defaults (prov 1, city 2, tradeClass 1, 本科) are what the search test's filter on
        // region, trade and education expects both jobs to match.
        com.Post(new() { ["txtJobName"] = name, ["rl"] = kind, ["TextBox1"] = "30", ["txtNumber"] = "2", ["txtJobDes"] = "负责开发", ["ddlEduExp"] = "本科", ["prov"] = "1", ["city"] = "2", ["tradeClass"] = "1", ["tradeClassSec"] = "1", ["Button3"] = "x" });
        // The id is looked up by job name, so each call needs a name no other job has, which the
        // Uid suffix provides.
        return Convert.ToInt32(site.Scalar("select YX_ID from YX_Job where YX_JobName=@n", ("@n", name)));
    }

    [Fact]
    public void HomeShowsTheMenuAndTheCounters()
    {
        string name = "p" + Uid(), t = "计数" + Uid();
        var b = Members.RegisterPerson(site, name);
        var other = Members.RegisterPerson(site, "p" + Uid());
        var com = Members.RegisterCompany(site, "c" + Uid());
        AddResume(b, t);
        // One resume applied to two new jobs is where the expected "职位申请：2" comes from.
        foreach (int job in new[] { PublishJob(com, "岗" + Uid()), PublishJob(com, "岗" + Uid()) }) CompanyTests.Apply(b, site, job, t);
        com.Get("/User/Company/JLManage.aspx");
        // Follows the first resume link on the company's list; HtmlDecode turns "&amp;" in the
        // href back into "&" so the query string survives.
        com.Get("/User/Company/" + System.Net.WebUtility.HtmlDecode(Regex.Match(com.Html, "ViewSeachJL\\.aspx\\?[^\"]+").Value));
        // Pressing sendFace leads to a page holding a SendFace link, which opens the form that
        // sends the single interview notice counted as "面试通知：1".
        com.Post(new(), "sendFace");
        com.Get("/User/Company/" + Regex.Match(com.Html, "SendFace\\.aspx\\?[^']+").Value);
        com.Post(new() { ["title"] = "面试", ["content"] = "周一来面试", ["sendBtn"] = "发送" });
        // Also sends an invitation to the person's YX_GeRenInfo id; the assertions still expect
        // one interview notice after both messages.
        com.Get("/User/Company/IIAdd.aspx?userid=" + site.Scalar("select YX_ID from YX_GeRenInfo where YX_UserName=@n", ("@n", name)));
        com.Post(new() { ["txtTitle"] = "邀请", ["txtContent"] = "欢迎来面试", ["btnSubmit"] = "发送邀请" });

        // Logging in again checks that LogIn, after following the script redirect, lands on the
        // person's home page.
        b = Members.LogIn(site, name, 1);
        Assert.EndsWith("/User/Person/Index.aspx", b.Url);
        Assert.Contains("面试通知：1", b.Html);
        Assert.Contains("职位申请：2", b.Html);
        // Each of the three home pages must show the resume menu link and this person's counts,
        // while a second fresh person sees zeros, so the counters are per member.
        foreach (var page in new[] { "/User/Person/Index.aspx", "/Individual/Index.aspx", "/User/Person/GeRenHuiYuan.aspx" })
        {
            b.Get(page);
            Assert.Contains("JianLiLeiBiao.aspx\">我的简历", b.Html);
            Assert.Contains("面试通知：1", b.Html);
            Assert.Contains("职位申请：2", b.Html);
            other.Get(page);
            Assert.Contains("面试通知：0", other.Html);
            Assert.Contains("职位申请：0", other.Html);
        }
    }

    [Fact]
    public void ChineseResumeIsCreatedWithAnAttachmentEditedListedAndLimitedToFive()
    {
        var b = Members.RegisterPerson(site, "p" + Uid());
        string t = "简历" + Uid();
        b.Get("/User/Person/JianLiZhong.aspx");
        // Multipart post of the resume with a small file named a.gif in FileUpload1; the served
        // attachment is later checked to start with "GIF8".
        b.PostFile(Resume(t), "FileUpload1", "a.gif", Convert.FromBase64String("R0lGODlhAQABAAAAACwAAAAAAQABAAACAUwAOw=="));
        Assert.Contains("添加成功", b.Html);
        int id = ResumeId(t);
        // The columns are joined with the SQL || operator so one assertion covers region, work
        // area, trade pair, education and job kind.
        Assert.Equal("1-2|3-5|3|6|本科|全职", site.Scalar("select YX_NowAddress||'|'||YX_GongZuoDiQu||'|'||YX_GongZuohangye||'|'||YX_GongZuoZhiYe||'|'||YX_XueLi||'|'||YX_GongZuoXingZhi from YX_Jianli where YX_ID=" + id));
        // YX_FuJian holds a path relative to the site folder, so SiteDir + file must name the
        // stored upload.
        string file = (string)site.Scalar("select YX_FuJian from YX_Jianli where YX_ID=" + id);
        Assert.True(File.Exists(site.SiteDir + file));

        b.Get("/User/Person/JianLiZhong.aspx?YX_ID=" + id);
        Assert.Contains("value=\"张三\"", b.Html);
        Assert.Contains("你上传的简历附件", b.Html);
        // Takes the absolute URL of the blue 附件 link on the edit page and downloads it with the
        // member's browser.
        string attachment = Regex.Match(b.Html, "href='([^']*)'\\s+target='_blank'><Font color='blue'>附件").Groups[1].Value;
        Assert.StartsWith(site.BaseUrl + "/", attachment);
        Assert.StartsWith("GIF8", b.Get(attachment));
        // Fetching the attachment replaced b.Html, so the edit page is loaded again before its
        // image and form are used.
        b.Get("/User/Person/JianLiZhong.aspx?YX_ID=" + id);
        Assert.Contains("src=\"images/xiangxijieshao2_07.gif\"", b.Html);
        // A new, signed-out browser fetches the image the edit page references relatively, showing
        // the page assets load without login.
        Assert.StartsWith("GIF8", site.Browser().Get("/User/Person/images/xiangxijieshao2_07.gif"));
        b.Post(new() { ["TextBox19"] = t + "改", ["prov"] = "1", ["city"] = "2", ["Button1"] = "x" });
        Assert.Contains("修改成功", b.Html);
        // Deleting passes the stored path in url with action=del; afterwards the column is an
        // empty string and the file is gone from disk.
        b.Get("/User/Person/JianLiZhong.aspx?url=/" + file + "&action=del&YX_ID=" + id);
        Assert.Equal("", site.Scalar("select YX_FuJian from YX_Jianli where YX_ID=" + id));
        Assert.False(File.Exists(site.SiteDir + file));

        // Four more resumes make five in all, so opening the form again shows the over-limit
        // message instead of a sixth entry.
        for (int i = 2; i <= 5; i++) AddResume(b, t + i);
        b.Get("/User/Person/JianLiLeiBiao.aspx");
        Assert.Contains(t + "改</td><td>中文", b.Html);
        Assert.Contains(t + "5</td>", b.Html);
        b.Get("/User/Person/JianLiZhong.aspx");
        Assert.Contains("你的简历数量已经超出最高数", b.Html);
    }

    [Fact]
    public void EnglishResumeIsCreatedAndEdited()
    {
        var b = Members.RegisterPerson(site, "p" + Uid());
        string t = "CV" + Uid();
        b.Get("/User/Person/JianLiEnglish.aspx");
        b.Post(new() { ["TextBox19"] = t, ["TextBox1"] = "Zhang San", ["TextBox2"] = "1990-01-02", ["TextBox12"] = "2026-02-01", ["prov"] = "2", ["city"] = "3", ["DropDownList1"] = "硕士", ["DropDownList15"] = "1", ["RadioButtonList1"] = "Full Time", ["Button1"] = "x" });
        Assert.Contains("Add success", b.Html);
        int id = ResumeId(t);
        b.Get("/User/Person/JianLiEnglish.aspx?YX_ID=" + id);
        // An attachment named cv.exe is answered with a script redirect back to this resume's edit
        // page rather than a success message.
        b.PostFile(new() { ["prov"] = "2", ["city"] = "3", ["Button1"] = "x" }, "FileUpload1", "cv.exe", [1, 2, 3]);
        Assert.Contains("window.location.href='JianLiEnglish.aspx?YX_ID=" + id + "'", b.Html);
        // The edit page is reloaded because the redirect script was not followed and the post
        // needs the form.
        b.Get("/User/Person/JianLiEnglish.aspx?YX_ID=" + id);
        b.Post(new() { ["TextBox19"] = t + "b", ["prov"] = "2", ["city"] = "3", ["Button1"] = "x" });
        Assert.Contains("Laws success", b.Html);
        // The last field, YX_JianLiType, is 2 for a resume made on the English page; the list
        // shows it as 英文.
        Assert.Equal("2-3|硕士|Full Time|2", site.Scalar("select YX_NowAddress||'|'||YX_XueLi||'|'||YX_GongZuoXingZhi||'|'||YX_JianLiType from YX_Jianli where YX_MingCheng=@t", ("@t", t + "b")));
        b.Get("/User/Person/JianLiLeiBiao.aspx");
        Assert.Contains(t + "b</td><td>英文", b.Html);
    }

    [Fact]
    public void OnlyASwitchedOnResumeIsFoundByTheResumeSearch()
    {
        var b = Members.RegisterPerson(site, "p" + Uid());
        string t = "开关" + Uid();
        int id = AddResume(b, t);
        var visitor = site.Browser();
        // The visitor searches with tradeClass 3 and 6, the trade values of Resume, so only the
        // switch decides whether the title appears.
        Assert.DoesNotContain(t, visitor.Get("/User/SearchCompany.aspx?tradeClass=3&tradeClassSec=6"));
        b.Get("/User/Person/IsShiYongJianLi.aspx?YX_ID=" + id);
        Assert.EndsWith("/User/Person/JianLiLeiBiao.aspx", b.Url);
        Assert.Contains(t + "</td><td>中文</td><td>已开启", b.Html);
        Assert.Contains(t, visitor.Get("/User/SearchCompany.aspx?tradeClass=3&tradeClassSec=6"));
        b.Get("/User/Person/IsShiYongJianLi.aspx?YX_ID=" + id);
        Assert.DoesNotContain(t, visitor.Get("/User/SearchCompany.aspx?tradeClass=3&tradeClassSec=6"));
    }

    [Fact]
    public void PersonSearchesJobsByRegionEducationAndKeyword()
    {
        string k = "J" + Uid();
        var com = Members.RegisterCompany(site, "c" + Uid());
        int a = PublishJob(com, k + "甲"), c = PublishJob(com, k + "乙"), d = PublishJob(com, k + "丙", "兼职");
        var b = Members.RegisterPerson(site, "p" + Uid());
        // Reloads the search page, adds the shared keyword and button, posts, and returns the
        // VanID checkbox values in page order.
        List<string> Search(Dictionary<string, string> f)
        {
            b.Get("/User/Person/SearchWork.aspx");
            f["TextBox1"] = k; f["Button3"] = "x";
            b.Post(f);
            return Regex.Matches(b.Html, "name=\"VanID\" value=\"(\\d+)\"").Select(m => m.Groups[1].Value).ToList();
        }
        // With no filters only the two full-time jobs come back, the later-published c first; the
        // part-time d appears only when rl=兼职 is posted.
        Assert.Equal([c.ToString(), a.ToString()], Search(new()));
        Assert.Contains(k + "甲</a></td><td>c", b.Html);
        Assert.Contains("AddShengQing.aspx?VanID=" + a, b.Html);
        // Filters equal to PublishJob's defaults keep both full-time jobs; a different region on
        // the next line leaves none.
        Assert.Equal(2, Search(new() { ["prov"] = "1", ["city"] = "2", ["tradeClass"] = "1", ["ddlEduExp"] = "本科" }).Count);
        Assert.Empty(Search(new() { ["prov"] = "2", ["city"] = "3" }));
        Assert.Equal([d.ToString()], Search(new() { ["rl"] = "兼职" }));
    }

    [Fact]
    public void PersonBookmarksSeveralJobsAtOnce()
    {
        var com = Members.RegisterCompany(site, "c" + Uid());
        int a = PublishJob(com, "收藏" + Uid()), c = PublishJob(com, "收藏" + Uid());
        string name = "p" + Uid();
        var b = Members.RegisterPerson(site, name);
        // A comma-separated VanID bookmarks both jobs at once; repeating one reports 已经收藏 and a
        // non-numeric id reports 参数错误.
        b.Get($"/User/Person/AddShouChang.aspx?VanID={a},{c}");
        Assert.Contains($"职位{a},收藏成功", b.Html);
        Assert.Contains($"职位{c},收藏成功", b.Html);
        b.Get($"/User/Person/AddShouChang.aspx?VanID={c}");
        Assert.Contains($"职位{c},已经收藏", b.Html);
        b.Get("/User/Person/AddShouChang.aspx?VanID=x");
        Assert.Contains("参数错误", b.Html);
        // count(*) comes back as a long, hence 2L; the repeated bookmark left no second row.
        Assert.Equal(2L, site.Scalar("select count(*) from YX_JobSC where userID=(select YX_ID from YX_GeRenInfo where YX_UserName=@n)", ("@n", name)));
    }

    [Fact]
    public void PersonAppliesToJobsWithAResumeAndTheEmployerSeesThem()
    {
        var com = Members.RegisterCompany(site, "c" + Uid());
        int a = PublishJob(com, "申请" + Uid()), c = PublishJob(com, "申请" + Uid());
        var b = Members.RegisterPerson(site, "p" + Uid());
        string t = "应聘" + Uid();
        int jl = AddResume(b, t);
        // The application is posted from page 1 and again from page 2 of the same jobs; counting
        // distinct job ids keeps the check at 2 either way.
        foreach (int page in new[] { 1, 2 })
        {
            b.Get($"/User/Person/AddShengQing.aspx?VanID={a},{c}&page={page}");
            Assert.Contains(t, b.Html);
            b.Post(new() { ["HiddenField1"] = jl.ToString(), ["txtTitle"] = "求职", ["txtInfor"] = "请考虑我", ["btnSubmit"] = "x" });
            Assert.Contains("申请成功');location.href='ShenQingQi2.aspx'", b.Html);
        }
        Assert.Equal(2L, site.Scalar($"select count(distinct YX_JobID) from YX_Resume where JL_ID={jl} and YX_JobID in ({a},{c}) and QiuZhiTitle='求职'"));
        Assert.Contains("已提交", b.Get("/User/Person/ShenQingQi2.aspx"));
        var other = Members.RegisterPerson(site, "p" + Uid());
        // A second member posts the first member's resume id; the page answers 请选择简历 and no row
        // with that title is stored.
        other.Get($"/User/Person/AddShengQing.aspx?VanID={a}");
        other.Post(new() { ["HiddenField1"] = jl.ToString(), ["txtTitle"] = "他人简历", ["txtInfor"] = "x", ["btnSubmit"] = "x" });
        Assert.Contains("请选择简历", other.Html);
        Assert.Equal(0L, site.Scalar("select count(*) from YX_Resume where QiuZhiTitle='他人简历'"));
        com.Get("/User/Company/JLManage.aspx");
        // The company's resume list links the resume title once per job applied to, so it appears
        // twice.
        Assert.Equal(2, Regex.Matches(com.Html, ">" + t + "</a>").Count);
    }

    [Fact]
    public void PersonWritesListsAndEditsCoverLetters()
    {
        var b = Members.RegisterPerson(site, "p" + Uid());
        string t = "信" + Uid();
        foreach (var n in new[] { "一", "二" })
        {
            b.Get("/User/Person/QiuZhiXin.aspx");
            b.Post(new() { ["TextBox1"] = t + n, ["TextBox2"] = "内容" + n, ["Button1"] = "x" });
        }
        b.Get("/User/Person/QiuZhiXin.aspx");
        Assert.Contains("<td>" + t + "一</td>", b.Html);
        // Singleline lets .*? run across line breaks from the second letter's title cell to its
        // edit link and capture that link's id.
        int id = int.Parse(Regex.Match(b.Html, t + "二</td>.*?UpQiuZhiXin.aspx\\?YX_ID=(\\d+)", RegexOptions.Singleline).Groups[1].Value);
        var other = Members.RegisterPerson(site, "p" + Uid());
        // Another member opening and posting the same id neither sees the letter nor changes its
        // title, as the next lines check.
        other.Get("/User/Person/UpQiuZhiXin.aspx?YX_ID=" + id);
        Assert.DoesNotContain(t + "二", other.Html);
        other.Post(new() { ["TextBox1"] = "别人的信", ["TextBox2"] = "别人的内容", ["Button1"] = "x" });
        Assert.Equal(t + "二", site.Scalar("select TX_Title from YX_QiuZhiXin where YX_ID=" + id));
        b.Get("/User/Person/UpQiuZhiXin.aspx?YX_ID=" + id);
        Assert.Contains("value=\"" + t + "二\"", b.Html);
        b.Post(new() { ["TextBox1"] = t + "三", ["TextBox2"] = "新内容", ["Button1"] = "x" });
        // YX_Count is the column the letter body from TextBox2 is stored in.
        Assert.Equal(t + "三|新内容", site.Scalar("select TX_Title||'|'||YX_Count from YX_QiuZhiXin where YX_ID=" + id));
        Assert.Contains("<td>" + t + "三</td>", b.Get("/User/Person/QiuZhiXin.aspx"));
    }

    [Fact]
    public void PersonChangesEmailAndPassword()
    {
        string name = "p" + Uid();
        var b = Members.RegisterPerson(site, name);
        b.Get("/admin/Individual/UpdateEmail_.aspx");
        Assert.Contains(Members.Email(name), b.Html);
        b.Post(new() { ["TextBox1"] = "new" + Members.Email(name), ["Button1"] = "x" });
        Assert.Contains("修改电子邮箱成功", b.Html);
        Assert.Equal("new" + Members.Email(name), site.Scalar("select YX_Mail from YX_GeRenInfo where YX_UserName=@n", ("@n", name)));

        b.Get("/admin/Individual/UpdatePassword.aspx");
        // A wrong original password is refused; the form is reloaded before the correct attempt.
        b.Post(new() { ["TextBox1"] = "wrong", ["TextBox2"] = "newpw123", ["TextBox3"] = "newpw123", ["Button1"] = "x" });
        Assert.Contains("原始密码不正确", b.Html);
        b.Get("/admin/Individual/UpdatePassword.aspx");
        b.Post(new() { ["TextBox1"] = Members.Password, ["TextBox2"] = "newpw123", ["TextBox3"] = "newpw123", ["Button1"] = "x" });
        Assert.Contains("修改成功", b.Html);
        // After the change the new password reaches the person's home and the old one no longer
        // does.
        Assert.EndsWith("/User/Person/Index.aspx", Members.LogIn(site, name, 1, "newpw123").Url);
        Assert.DoesNotContain("/User/Person/Index.aspx", Members.LogIn(site, name, 1).Url);
    }

    [Fact]
    public void PersonLogsOutAndIsSentToLogIn()
    {
        var b = Members.RegisterPerson(site, "p" + Uid());
        b.Get("/User/Person/JianLiLeiBiao.aspx");
        // An image button is submitted by posting its .x and .y click coordinates under the
        // control's posted name.
        b.Post(new() { ["TuiChu1$ImageButton1.x"] = "3", ["TuiChu1$ImageButton1.y"] = "3" });
        Assert.Contains("退出成功", b.Html);
        Assert.Null(b.Cookie("Person"));
        b.Get("/User/Person/JianLiLeiBiao.aspx");
        Assert.EndsWith("/User/Login.aspx", b.Url);
    }
}
