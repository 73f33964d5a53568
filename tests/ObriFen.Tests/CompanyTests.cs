/*
 * Runs the employer pages of the site end to end through test browsers, checking both the rendered
 * HTML and the database rows read back through Site.Scalar. Every test registers its own companies
 * and persons, with names made unique by Uid, so tests sharing the "site" collection do not see
 * each other's jobs, resumes or news. The helpers build on each other in order: PersonWithResume
 * makes a resume, PublishJob makes a job, Apply joins the two, and Application chains all three.
 * Actions on jobs and applications go through Click, which requires a redirect and then reloads
 * the page it points to, so later asserts read the state after the action.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace ObriFen.Tests;

/// <summary>Employer area: home and statistics, profile and password, jobs and their life, job templates,
/// received applications, resume search, saved resumes, interview notices and invitations, company news, side menu.</summary>
[Collection("site")]
public class CompanyTests(Site site)
{
    /// <summary>
    /// Takes the first 8 of the 32 hex digits of a GUID in "N" format, for example "3f9a0c1e", to
    /// keep the names short but distinct between runs and tests.
    /// </summary>
    static string Uid() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>Follows a link the way a browser does (with the page as Referer, which JobAction/JLAction redirect back to).</summary>
    public static void Click(Browser b, string href)
    {
        // Relative hrefs resolve against the current page, so "JobAction.ashx?..." clicked from
        // /User/Company/Job_Manage.aspx goes to /User/Company/JobAction.ashx.
        var from = new Uri(b.Url);
        // Automatic redirects are off so the 302 itself can be asserted, and sharing b.Cookies
        // sends the request under the browser's logged-in session.
        using var c = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies, AllowAutoRedirect = false });
        var req = new HttpRequestMessage(HttpMethod.Get, new Uri(from, href));
        req.Headers.Referrer = from;
        var r = c.Send(req);
        // An action that answers with anything but a redirect, such as a 200 error page, fails the
        // test here.
        Assert.Equal(HttpStatusCode.Redirect, r.StatusCode);
        // Location may be relative, so it is resolved against the page, and only path and query go
        // to b.Get; b.Html then holds the page as it looks after the action.
        b.Get(new Uri(from, r.Headers.Location).PathAndQuery);
    }

    /// <summary>Job form fields of publishJob/Job_Modi/Job_Template(_Modi).</summary>
    static Dictionary<string, string> JobFields(string name, string city = "2") => new()
    {
        ["txtJobName"] = name, ["TextBox1"] = "30", ["txtNumber"] = "2", ["txtJobDes"] = "负责软件开发", ["ddlEduExp"] = "本科",
        ["prov"] = "1", ["city"] = city, ["tradeClass"] = "1", ["tradeClassSec"] = "1", ["cbLlink$1"] = "1", ["Button3"] = "x"
    };

    /// <summary>Publishes a job through publishJob.aspx and, unless off, switches it on in Job_Manage; returns the job id.</summary>
    public static int PublishJob(Browser company, string jobName, bool on = true)
    {
        // Post takes no URL, so it submits the form of the page loaded by this Get.
        company.Get("/User/Company/publishJob.aspx");
        company.Post(JobFields(jobName));
        company.Get("/User/Company/Job_Manage.aspx?type=Fno");
        // Scrapes the id from the link whose text is exactly jobName, for example `jobID=57">统计甲<`
        // gives 57. The name is escaped because it is matched as literal text. If the job was not
        // saved, the group is "" and int.Parse throws, so the test fails here.
        int id = int.Parse(Regex.Match(company.Html, "jobID=(\\d+)\"[^>]*>" + Regex.Escape(jobName) + "<").Groups[1].Value);
        // The Click starts from the Fno list just loaded, so the redirect comes back to that list.
        if (on) Click(company, "JobAction.ashx?jobID=" + id + "&action=on");
        return id;
    }

    /// <summary>
    /// Returns the text of the element with the given id up to the first '&lt;'. If the id is
    /// missing it returns "", which is why the home page check compares against "".
    /// </summary>
    static string Label(Browser b, string id) => Regex.Match(b.Html, "id=\"" + id + "\"[^>]*>([^<]*)<").Groups[1].Value;

    object Scalar(string sql, object arg) => site.Scalar(sql, ("@a", arg));

    /// <summary>A person with a resume (title, 学历, self-assessment) made on User/Person/JianLiZhong.aspx; returns the person's browser.</summary>
    Browser PersonWithResume(string title, string xueli = "本科", string self = "")
    {
        // The person's display name is "李" plus the title. The search, received-application and
        // saved-resume tests look for that name in company pages.
        var p = Members.RegisterPerson(site, "p" + Uid());
        p.Get("/User/Person/JianLiZhong.aspx");
        // TextBox11 carries the self-assessment that the keyword search matches. The trade class
        // pair 2/3 is what ViewSeachJL later shows in its qwhy and qwzy labels.
        p.Post(new()
        {
            ["TextBox19"] = title, ["TextBox1"] = "李" + title, ["sex"] = "RadioButton1", ["TextBox2"] = "1990-01-01", ["TextBox3"] = "13800000000",
            ["TextBox12"] = "2027-01-01", ["DropDownList1"] = xueli, ["prov"] = "1", ["city"] = "2", ["TextBox11"] = self,
            ["tradeClass"] = "2", ["tradeClassSec"] = "3", ["Button1"] = "保存简历"
        });
        return p;
    }

    public static void Apply(Browser person, Site site, int job, string resumeTitle)
    {
        person.Get("/User/Person/AddShengQing.aspx?VanID=" + job);
        // The resume id is looked up by its title, which is unique because of Uid. If the resume
        // was never saved, Scalar gives null and ToString throws.
        person.Post(new() { ["HiddenField1"] = site.Scalar("select YX_ID from YX_Jianli where YX_MingCheng=@a", ("@a", resumeTitle)).ToString(), ["txtTitle"] = "应聘", ["txtInfor"] = "请考虑", ["btnSubmit"] = "提交申请" });
    }

    /// <summary>A company with a published job, and an application to it from a new person's resume.</summary>
    (Browser com, int job, string resume) Application()
    {
        // Each call makes a new company, job and person, so two calls in one test give two
        // unrelated applications.
        var com = Members.RegisterCompany(site, "c" + Uid());
        int job = PublishJob(com, "应聘职位" + Uid());
        string resume = "简历" + Uid();
        Apply(PersonWithResume(resume), site, job, resume);
        return (com, job, resume);
    }

    [Fact]
    public void HomeAndStatisticsCountTheJobsByState()
    {
        // Of the four jobs, 甲 and 乙 are switched on, 丙 stays off and is then moved to the recycle
        // bin, and 丁 stays off.
        var com = Members.RegisterCompany(site, "c" + Uid());
        PublishJob(com, "统计甲");
        PublishJob(com, "统计乙");
        int recycled = PublishJob(com, "统计丙", on: false);
        PublishJob(com, "统计丁", on: false);
        // Loaded so that the delTo Click has the Fno list as its Referer.
        com.Get("/User/Company/Job_Manage.aspx?type=Fno");
        Click(com, "JobAction.ashx?jobID=" + recycled + "&action=delTo");
        foreach (var t in new[] { "统计模板甲", "统计模板乙" })
        {
            com.Get("/User/Company/Job_Template.aspx");
            com.Post(new(JobFields("职位" + t)) { ["jobTemplateName_text"] = t });
        }

        com.Get("/User/Company/index.aspx");
        Assert.Equal("1", Label(com, "zwNum"));
        Assert.Equal("0", Label(com, "ztNum"));
        Assert.Equal("0", Label(com, "ypNum"));
        Assert.NotEqual("", Label(com, "UserCount1_qyusers"));
        com.Get("/User/Company/Job_Reports.aspx");
        // Fing counts the two jobs switched on. Fno counts only 丁, because 丙 has left that list
        // for the recycle bin.
        Assert.Equal("2", Label(com, "FingNum"));
        Assert.Equal("1", Label(com, "FnoNum"));
        Assert.Equal("1", Label(com, "jobTNum"));
        // Matches the two templates posted in the loop above.
        Assert.Equal("2", Label(com, "jobToNum"));
        // jobCount.aspx answers with image bytes beginning with the GIF signature "GIF8".
        Assert.StartsWith("GIF8", com.Get("/User/Company/jobCount.aspx"));
    }

    [Fact]
    public void CompanyEditsItsProfileWithALogoAndChangesItsPassword()
    {
        string name = "c" + Uid();
        var com = Members.RegisterCompany(site, name);
        var f = new Dictionary<string, string>
        {
            ["prov"] = "2", ["city"] = "3", ["addr_text"] = "南京路8号", ["post_text"] = "200000", ["phone_text"] = "", ["linkName_text"] = "王五", ["sex_radio"] = "1",
            ["des_text"] = "一家软件公司", ["logo_text"] = "", ["kind_select"] = "私营企业", ["scope_select"] = "50-99人", ["fax_text"] = "", ["url_text"] = "",
            ["tradeClass"] = "1", ["tradeClassSec"] = "2", ["emailTitle_text"] = "来信已收到", ["email_text"] = Members.Email(name), ["emailContent_text"] = "谢谢", ["editBtn"] = "保存"
        };
        com.Get("/User/Company/Com_Info.aspx");
        // This first post leaves phone_text empty. The next line checks that no company row with
        // YX_Kind set exists, so the form must have been refused.
        com.Post(f);
        Assert.Equal(0L, Scalar("select count(*) from YX_Company where YX_UserName=@a and YX_Kind is not null", name));
        f["phone_text"] = "021-7654321";
        com.Get("/User/Company/Com_Info.aspx");
        // The second submission fills in the phone and sends an uploaded file through the
        // picUpload field.
        com.PostFile(f, "picUpload", "logo.gif", Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7"));
        Assert.Contains("修改成功", com.Html);
        // The filter pins the phone, description and city, so a partial save makes Scalar return
        // null and ToString throw.
        string logo = Scalar("select YX_Logo from YX_Company where YX_UserName=@a and YX_Phone='021-7654321' and YX_Des='一家软件公司' and YX_City='3'", name).ToString();
        Assert.StartsWith("ComLogoPic/Logo", logo);
        // The stored logo path is relative to the site's directory on disk.
        Assert.True(File.Exists(Path.Combine(site.SiteDir, logo)));

        com.Get("/User/Company/Com_ModiPwd.aspx");
        // A new password and a confirmation that differ must not be accepted.
        com.Post(new() { ["newPwd_text"] = "newpass1", ["newPwdBak_text"] = "newpass2", ["editPwdBtn"] = "修改密码" });
        Assert.DoesNotContain("修改成功", com.Html);
        com.Post(new() { ["newPwd_text"] = "newpass1", ["newPwdBak_text"] = "newpass1", ["editPwdBtn"] = "修改密码" });
        Assert.Contains("修改成功", com.Html);
        // Logging in with the new password reaches the company home page. Logging in without a
        // password argument does not reach the company area, so the old password no longer works.
        Assert.EndsWith("/User/Company/Index.aspx", Members.LogIn(site, name, 2, "newpass1").Url);
        Assert.DoesNotContain("/User/Company/", Members.LogIn(site, name, 2).Url);
    }

    [Fact]
    public void CompanyPublishesAJobPrefilledFromItsTemplate()
    {
        string name = "c" + Uid(), temp = "模板" + Uid();
        var com = Members.RegisterCompany(site, name);
        com.Get("/User/Company/Job_Template.aspx");
        com.Post(new(JobFields("模板职位")) { ["jobTemplateName_text"] = temp, ["txtJobDes"] = "模板里的描述" });
        int t = Convert.ToInt32(Scalar("select YX_ID from YX_JobTemplate where YX_TempName=@a", temp));

        com.Get("/User/Company/publishJob.aspx");
        // City "0" means no area was chosen, and the page answers with its area error text.
        com.Post(JobFields("没有地区", city: "0"));
        Assert.Contains("请选择工作地区", com.Html);

        com.Get("/User/Company/publishJob.aspx");
        // Choosing the template posts back with jobTemplist named as the trigger. The reloaded
        // form carries the template's job name as a field value.
        com.Post(new() { ["jobTemplist"] = t.ToString() }, "jobTemplist");
        Assert.Contains("value=\"模板职位\"", com.Html);
        // Only the area and trade fields are posted. The job name and description come from the
        // template's prefill.
        com.Post(new() { ["prov"] = "1", ["city"] = "2", ["tradeClass"] = "1", ["tradeClassSec"] = "1", ["Button3"] = "发布职位" });
        Assert.Contains("Job_Manage.aspx?type=Fno", com.Html);
        // The address is stored as "prov,city", here "1,2". The description match shows the
        // template text was kept. The job is saved with YX_Issuance 0, the form redirects to the
        // Fno list, and no JobAction call is made.
        Assert.Equal(1L, Scalar("select count(*) from YX_Job where YX_CompanyID=(select YX_id from YX_Company where YX_UserName=@a) and YX_JobName='模板职位' and YX_Description like '%模板里的描述' and YX_Issuance=0 and YX_Address='1,2'", name));
    }

    [Fact]
    public void JobsMoveBetweenTheStateListsTheRecycleBinAndAreEdited()
    {
        var com = Members.RegisterCompany(site, "c" + Uid());
        string a = "甲" + Uid(), b = "乙" + Uid();
        int ja = PublishJob(com, a, on: false), jb = PublishJob(com, b, on: false);
        com.Get("/User/Company/Job_Manage.aspx?type=Fno");
        Assert.Contains(a, com.Html);
        Assert.Contains(b, com.Html);

        // Switching a job on removes it from the Fno list that Click reloads.
        Click(com, "JobAction.ashx?jobID=" + ja + "&action=on");
        Assert.DoesNotContain(a, com.Html);
        com.Get("/User/Company/Job_Manage.aspx?type=Fing");
        Click(com, "JobAction.ashx?jobID=" + ja + "&action=pause");
        com.Get("/User/Company/Job_Manage.aspx?type=Fpause");
        Assert.Contains(a, com.Html);
        // The job view link is taken from the paused list, and the view must show the description
        // set by JobFields.
        Assert.Contains("负责软件开发", com.Get("/User/Company/" + Regex.Match(com.Html, "JobView\\.aspx\\?jobID=" + ja).Value));

        com.Get("/User/Company/Job_Manage.aspx?type=Fno");
        Click(com, "JobAction.ashx?jobID=" + jb + "&action=delTo");
        Assert.DoesNotContain(b, com.Html);
        com.Get("/User/Company/Job_Recycle.aspx");
        Assert.Contains(b, com.Html);
        // Restoring from the recycle bin sets YX_Callback back to 0.
        Click(com, "JobAction.ashx?jobID=" + jb + "&action=cancelDel");
        Assert.Equal(0L, Scalar("select YX_Callback from YX_Job where YX_ID=@a", jb));
        var other = Members.RegisterCompany(site, "c" + Uid());
        // Another company's delTrue still redirects, so Click passes, but the row must survive.
        // The anonymous request on the next line uses a plain Get because it may not redirect.
        Click(other, "/User/Company/JobAction.ashx?jobID=" + jb + "&action=delTrue");
        site.Browser().Get("/User/Company/JobAction.ashx?jobID=" + jb + "&action=delTrue");
        Assert.Equal(1L, Scalar("select count(*) from YX_Job where YX_ID=@a", jb));
        Click(com, "JobAction.ashx?jobID=" + jb + "&action=delTrue");
        Assert.Equal(0L, Scalar("select count(*) from YX_Job where YX_ID=@a", jb));

        // Another company asking to edit this job gets the parameter error page instead of the
        // form.
        Assert.Contains("参数传递错误", other.Get("/User/Company/Job_Modi.aspx?jobID=" + ja));
        com.Get("/User/Company/Job_Modi.aspx?jobID=" + ja);
        Assert.Contains("value=\"" + a + "\"", com.Html);
        com.Post(JobFields(a + "改"));
        Assert.Contains("修改成功", com.Html);
        Assert.Equal(a + "改", Scalar("select YX_JobName from YX_Job where YX_ID=@a", ja));
        // Job_Manage without a type parameter shows the same parameter error text.
        com.Get("/User/Company/Job_Manage.aspx");
        Assert.Contains("参数传递错误", com.Html);
    }

    [Fact]
    public void JobTemplatesAreCreatedListedEditedAndDeleted()
    {
        var com = Members.RegisterCompany(site, "c" + Uid());
        string t1 = "模板" + Uid(), t2 = "模板" + Uid();
        foreach (var t in new[] { t1, t2 })
        {
            com.Get("/User/Company/Job_Template.aspx");
            com.Post(new(JobFields("职位" + t)) { ["jobTemplateName_text"] = t });
        }
        com.Get("/User/Company/Job_Template_Manage.aspx");
        Assert.Contains(t1, com.Html);
        Assert.Contains(t2, com.Html);
        int id1 = Convert.ToInt32(Scalar("select YX_ID from YX_JobTemplate where YX_TempName=@a", t1)), id2 = Convert.ToInt32(Scalar("select YX_ID from YX_JobTemplate where YX_TempName=@a", t2));
        // JobFields posts only cbLlink$1, and the template then stores 1 for the phone switch and
        // 0 for the email switch.
        Assert.Equal("1,0", Scalar("select YX_onoff_Phone || ',' || YX_onoff_Email from YX_JobTemplate where YX_ID=@a", id1));

        com.Get("/User/Company/Job_Template_Modi.aspx?jobID=" + id1);
        com.Post(new(JobFields("改后的职位", city: "1")) { ["jobTemplateName_text"] = t1 + "改" });
        // Editing with city "1" stores the address "1,1", and the query also pins the new job
        // name.
        Assert.Equal("1,1", Scalar("select YX_Address from YX_JobTemplate where YX_ID=@a and YX_JobName='改后的职位'", id1));
        com.Get("/User/Company/Job_Template_Manage.aspx");
        Click(com, "JobAction.ashx?jobID=" + id2 + "&action=delTemplate");
        Assert.Contains(t1 + "改", com.Html);
        Assert.DoesNotContain(t2, com.Html);
        // The edit page opened without jobID shows the parameter error text.
        com.Get("/User/Company/Job_Template_Modi.aspx");
        Assert.Contains("参数传递错误", com.Html);
    }

    [Fact]
    public void ReceivedApplicationsAreScreenedRecycledAndViewed()
    {
        var (com, job, resume) = Application();
        string resume2 = "简历" + Uid();
        var p2 = PersonWithResume(resume2);
        Apply(p2, site, job, resume2);
        com.Get("/User/Company/JLManage.aspx");
        Assert.Contains(resume, com.Html);
        Assert.Contains(resume2, com.Html);
        // The application id is a YX_Resume row, found through its JL_ID link to the resume titled
        // `resume`. JLAction takes this id as its JL_ID.
        int app = Convert.ToInt32(Scalar("select r.YX_ID from YX_Resume r join YX_Jianli j on r.JL_ID=j.YX_ID where j.YX_MingCheng=@a", resume));

        Click(com, "JLAction.ashx?JL_ID=" + app + "&action=wait");
        Assert.Contains("待定", com.Html);
        Click(com, "JLAction.ashx?JL_ID=" + app + "&action=pass");
        Assert.Contains("通过筛选", com.Html);
        Click(com, "JLAction.ashx?JL_ID=" + app + "&action=delto");
        // The check is on the title followed by '<', so any link text ending in it, including the
        // "李" name, has left the list.
        Assert.DoesNotContain(resume + "<", com.Html);
        com.Get("/User/Company/JL_Recycle.aspx");
        Assert.Contains("李" + resume, com.Html);
        Click(com, "JLAction.ashx?JL_ID=" + app + "&action=delCancel");
        Assert.Equal(0L, Scalar("select YX_Callback from YX_Resume where YX_ID=@a", app));

        com.Get("/User/Company/JLManage.aspx");
        // The trailing quote anchors the id, so id=12 cannot match a link to id=123. TrimEnd
        // removes the quote before the link is requested.
        var view = Regex.Match(com.Html, "ViewSeachJL\\.aspx\\?JL_ID=\\d+&uid=\\d+&id=" + app + "\"");
        com.Get("/User/Company/" + view.Value.TrimEnd('"'));
        Assert.Contains("李" + resume, com.Html);
        // These labels show the trade class pair 2/3 posted by PersonWithResume.
        Assert.Equal("销售/市场", Label(com, "qwhy"));
        Assert.Equal("销售代表", Label(com, "qwzy"));
        com.Get("/User/Company/JLManage.aspx");
        // The href is HTML-encoded in the page, with &amp; between parameters, so it is decoded
        // before it is requested.
        com.Get("/User/Company/" + WebUtility.HtmlDecode(Regex.Match(com.Html, "ViewJobUser\\.aspx\\?UserId=[^\"]+").Value));
        Assert.Contains("@test.example", com.Html);
        // A JL_ID alone, without the other parameters, gives the parameter error page.
        com.Get("/User/Company/ViewSeachJL.aspx?JL_ID=1");
        Assert.Contains("参数传递错误", com.Html);

        // As with jobs, neither another company nor an anonymous browser can finally delete the
        // application. Only the owner's delTrue removes the row.
        Click(Members.RegisterCompany(site, "c" + Uid()), "/User/Company/JLAction.ashx?JL_ID=" + app + "&action=delTrue");
        site.Browser().Get("/User/Company/JLAction.ashx?JL_ID=" + app + "&action=delTrue");
        Assert.Equal(1L, Scalar("select count(*) from YX_Resume where YX_ID=@a", app));
        com.Get("/User/Company/JL_Recycle.aspx");
        Click(com, "JLAction.ashx?JL_ID=" + app + "&action=delTrue");
        Assert.Equal(0L, Scalar("select count(*) from YX_Resume where YX_ID=@a", app));
    }

    [Fact]
    public void ResumeSearchFindsResumesByTheFormsFields()
    {
        string k = "k" + Uid(), r1 = "简历" + Uid(), r2 = "简历" + Uid();
        PersonWithResume(r1, "本科", "精通 " + k);
        PersonWithResume(r2, "博士", "熟悉 " + k);
        var com = Members.RegisterCompany(site, "c" + Uid());
        com.Get("/User/Company/Search.aspx");
        com.Post(new() { ["keywords"] = k, ["searchBtn"] = "搜索" });
        Assert.Contains("李" + r1, com.Html);
        Assert.Contains("李" + r2, com.Html);
        com.Get("/User/Company/Search.aspx");
        // Adding the xueli filter keeps only the resume posted with 博士, even though both match the
        // keyword.
        com.Post(new() { ["keywords"] = k, ["xueli"] = "博士", ["prov"] = "1", ["searchBtn"] = "搜索" });
        Assert.DoesNotContain("李" + r1, com.Html);
        Assert.Contains("李" + r2, com.Html);
        com.Get("/User/Company/Search.aspx");
        // Both resumes were saved with prov "1", so a search in province "3" must not list r2.
        com.Post(new() { ["keywords"] = k, ["prov"] = "3", ["searchBtn"] = "搜索" });
        Assert.DoesNotContain("李" + r2, com.Html);
    }

    [Fact]
    public void CompanySavesResumesAndViewsThem()
    {
        var (com, _, resume) = Application();
        var (com2, _, resume2) = Application();
        com.Get("/User/Company/JLManage.aspx");
        // com has one application, so the first view link is its own applicant's resume.
        com.Get("/User/Company/" + WebUtility.HtmlDecode(Regex.Match(com.Html, "ViewSeachJL\\.aspx\\?[^\"]+").Value));
        com.Post(new(), "scJL");
        Assert.Contains("收藏成功", com.Html);
        var other = site.Browser();
        other.Get("/User/Company/" + WebUtility.HtmlDecode(Regex.Match(com.Html, "ViewSeachJL\\.aspx\\?[^\"]+").Value));
        // An anonymous browser pressing the same save button is asked to log in.
        other.Post(new(), "scJL");
        Assert.Contains("请登录", other.Html);

        com.Get("/User/Company/Search.aspx");
        // The search uses an empty keyword and the name of the person who applied to com2's job.
        // This shows that a resume can be saved without an application to this company.
        com.Post(new() { ["keywords"] = "", ["uname"] = "李" + resume2, ["searchBtn"] = "搜索" });
        com.Get("/User/Company/" + WebUtility.HtmlDecode(Regex.Match(com.Html, "ViewSeachJL\\.aspx\\?[^\"]+").Value));
        com.Post(new(), "scJL");
        com.Get("/User/Company/JLShouC.aspx");
        Assert.Contains("李" + resume, com.Html);
        Assert.Contains("李" + resume2, com.Html);
        // The saved entry's id is read from the link whose text is the first person's name. delSc
        // then uses that id.
        var sc = Regex.Match(com.Html, "ViewScJL\\.aspx\\?JL_ID=(\\d+)\"[^>]*>李" + resume + "<").Groups[1].Value;
        com.Get("/User/Company/ViewScJL.aspx?JL_ID=" + sc);
        Assert.Contains(resume, com.Html);
        com.Get("/User/Company/JLShouC.aspx");
        Click(com, "JLAction.ashx?JL_ID=" + sc + "&action=delSc");
        // Deleting one saved entry leaves the other listed.
        Assert.DoesNotContain("李" + resume + "<", com.Html);
        Assert.Contains("李" + resume2, com.Html);
    }

    [Fact]
    public void InterviewNoticeTemplatesNoticesAndInvitations()
    {
        var (com, _, resume) = Application();
        foreach (var t in new[] { "面试通知一", "面试通知二" })
        {
            com.Get("/User/Company/Face_Template_Add.aspx");
            com.Post(new() { ["title"] = t, ["content"] = "请于周一上午九点来面试", ["sendFace"] = "添加" });
        }
        com.Get("/User/Company/Face_Template_Add.aspx");
        // A template with an empty title must not be added.
        com.Post(new() { ["title"] = "", ["content"] = "没有标题", ["sendFace"] = "添加" });
        com.Get("/User/Company/Face_Template.aspx");
        Assert.Contains("面试通知一", com.Html);
        Assert.Contains("面试通知二", com.Html);
        Assert.DoesNotContain("没有标题", com.Html);
        // Takes the edit link of the first template in the list. The edit then posts only a new
        // title.
        string modi = "/User/Company/" + Regex.Match(com.Html, "WebFormFaceModi\\.aspx\\?Face_ID=\\d+").Value;
        com.Get(modi);
        com.Post(new() { ["title"] = "复试通知", ["sendFace"] = "修改" });
        com.Get("/User/Company/Face_Template.aspx");
        Assert.Contains("复试通知", com.Html);
        var other = Members.RegisterCompany(site, "c" + Uid());
        other.Get(modi);
        // Another company opening that edit URL gets the parameter error and none of the
        // template's text.
        Assert.Contains("参数传递错误", other.Html);
        Assert.DoesNotContain("复试通知", other.Html);

        com.Get("/User/Company/JLManage.aspx");
        com.Get("/User/Company/" + WebUtility.HtmlDecode(Regex.Match(com.Html, "ViewSeachJL\\.aspx\\?[^\"]+").Value));
        // The resume view's sendFace button returns a page with a SendFace.aspx link inside single
        // quotes, so the match stops at '.
        com.Post(new(), "sendFace");
        com.Get("/User/Company/" + Regex.Match(com.Html, "SendFace\\.aspx\\?[^']+").Value);
        // Picks the numeric option value of the renamed template and posts it back with faceTemp
        // as the trigger before sending.
        com.Post(new() { ["faceTemp"] = Regex.Match(com.Html, "value=\"(\\d+)\">复试通知").Groups[1].Value }, "faceTemp");
        com.Post(new() { ["sendBtn"] = "发送" });
        Assert.Contains("发送成功", com.Html);
        com.Get("/User/Company/ComFace_Manage.aspx");
        Assert.Contains(resume, com.Html);
        Assert.Contains("复试通知", com.Html);

        // Invitations are addressed by the person's user id, read from their resume row.
        string uid = Scalar("select YX_UserID from YX_Jianli where YX_MingCheng=@a", resume).ToString();
        com.Get("/User/Company/IIAdd.aspx?userid=" + uid);
        com.Post(new() { ["txtTitle"] = "邀请" + resume, ["txtContent"] = "欢迎来面试", ["btnSubmit"] = "发送邀请" });
        Assert.Equal(1L, Scalar("select count(*) from YX_InvitationInterview where YX_II_Title=@a", "邀请" + resume));
    }

    [Fact]
    public void CompanyPublishesAndEditsNews()
    {
        string name = "c" + Uid(), n1 = "新闻" + Uid(), n2 = "新闻" + Uid();
        var com = Members.RegisterCompany(site, name);
        // The third post has an empty title, so the count check expects only n1 and n2 to be
        // stored for this company.
        foreach (var n in new[] { n1, n2, "" })
        {
            com.Get("/User/Company/PublishNews.aspx");
            com.Post(new() { ["TextBox1"] = n, ["TextBox3"] = "小王", ["TextBox2"] = "招聘", ["FCKeditor1"] = "<p>内容" + n + "</p>", ["TextBox4"] = "2026-12-01", ["CheckBox3"] = "on", ["UpdatePwd"] = "发布" });
        }
        Assert.Equal(2L, Scalar("select count(*) from YX_News where YX_TypeId=4 and YX_UserID=(select YX_id from YX_Company where YX_UserName=@a)", name));
        com.Get("/User/Company/ManageNews.aspx");
        Assert.Contains(n2, com.Html);
        // Finds n1's table cell and the first newsId after it on the same line, since '.' does not
        // cross line breaks here.
        string modi = "/User/Company/ModiNews.aspx?newsId=" + Regex.Match(com.Html, "<td>" + n1 + "</td>.*?newsId=(\\d+)").Groups[1].Value;
        Assert.Contains("参数传递错误", Members.RegisterCompany(site, "c" + Uid()).Get(modi));
        com.Get(modi);
        // The editor content is HTML-encoded in the edit page, so it is decoded before the text is
        // searched.
        Assert.Contains("内容" + n1, WebUtility.HtmlDecode(com.Html));
        com.Post(new() { ["title"] = n1 + "改", ["FCKeditor1"] = "<p>新内容</p>", ["UpdateBtn"] = "修改" });
        Assert.Contains("ManageNews.aspx", com.Html);
        // The edited body is stored unchanged in YX_Count.
        Assert.Equal("<p>新内容</p>", Scalar("select YX_Count from YX_News where YX_Title=@a", n1 + "改"));
    }

    [Fact]
    public void SideMenuSendsAnUnapprovedCompanyToItsNoticeAndLogsOut()
    {
        string name = "c" + Uid();
        var com = Members.RegisterCompany(site, name);
        var admin = AdminTests.LogIn(site);
        admin.Get("/admin/ComManage.aspx");
        // The admin removes this company's approval through the company list, passing its id in
        // valuelist.
        admin.Post(new() { ["valuelist"] = Scalar("select YX_id from YX_Company where YX_UserName=@a", name).ToString(), ["Button7"] = "取消审核" });
        com.Get("/User/Company/Job_Manage.aspx?type=Fno");
        // While unapproved, the job list redirects to Err.aspx, but the profile page still opens.
        Assert.EndsWith("/User/Company/Err.aspx", com.Url);
        com.Get("/User/Company/Com_Info.aspx");
        Assert.EndsWith("/User/Company/Com_Info.aspx", com.Url);

        // The exit button lives in the side menu control, so the button name carries its ComLeft1$
        // prefix.
        com.Post(new(), "ComLeft1$exitBtn");
        Assert.Contains("退出成功", com.Html);
        Assert.Null(com.Cookie("Company"));
        com.Get("/User/Company/index.aspx");
        // Once the Company cookie is gone, the company home page redirects to the login page.
        Assert.EndsWith("/User/Login.aspx", com.Url);
    }
}
