/*
 * Each test registers a fresh institution through Members.RegisterInstitution, works its member
 * pages under /User/Organization/, and checks the returned HTML, the browser URL and database rows
 * read with site.Scalar. Forms are filled by loading a page and then posting fields to it, which
 * is what Add wraps. Id finds the institution's row id by user name so that Count can count only
 * that institution's rows. All tests share one site and one database, so names and titles carry
 * GUID fragments, and counts are filtered by owner.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ObriFen.Tests;

/// <summary>The training institution's member area (User/Organization), run as a registered institution.</summary>
[Collection("site")]
public class InstitutionTests(Site site)
{
    const string Org = "/User/Organization/";

    /// <summary>
    /// The user name is "i" plus the first 8 hex digits of a new GUID, and it is handed back
    /// through the out parameter so tests can look for it on pages. The type argument is sent as
    /// the registration type: the default is 1, and 0 is used in the test that checks the admin
    /// pages for userType=0.
    /// </summary>
    Browser New(out string name, int type = 1) => Members.RegisterInstitution(site, name = "i" + Guid.NewGuid().ToString("N")[..8], type);

    /// <summary>
    /// The cast unboxes the scalar as a long, so it throws if the name has no row or the provider
    /// returns another numeric type.
    /// </summary>
    long Id(string name) => (long)site.Scalar("select YX_ID from YX_OrganInfo where YX_UserName=@n", ("@n", name));

    /// <summary>
    /// Only the id is a parameter, because table and column are spliced into the SQL, so callers
    /// pass constant names only. Tests compare the result with long literals such as 1L.
    /// </summary>
    object Count(string table, string column, long id) => site.Scalar("select count(*) from " + table + " where " + column + "=@i", ("@i", id));

    /// <summary>
    /// The title is the person's name followed by 的简历, so list pages can be searched for that exact
    /// text.
    /// </summary>
    static Dictionary<string, string> Resume(string person) => new()
    {
        ["TextBox19"] = person + "的简历", ["TextBox1"] = person, ["TextBox2"] = "1990-05-06", ["TextBox3"] = "13800000000",
        ["TextBox12"] = "2026-01-01", ["prov"] = "1", ["city"] = "2", ["Button1"] = "保存"
    };

    /// <summary>
    /// Post submits to the page loaded last, so the Get must come first for the fields to reach the
    /// right form.
    /// </summary>
    static void Add(Browser b, string page, Dictionary<string, string> fields)
    {
        b.Get(Org + page);
        b.Post(fields);
    }

    static void AddMajor(Browser b, string major) => Add(b, "AddProfessional.aspx", new() { ["TextBox1"] = major, ["TextBox2"] = major + "的课程", ["UpdatePwd"] = "添加" });

    /// <summary>
    /// No major is chosen in the posted fields, so the course is listed under the institution's
    /// existing major, as later assertions show.
    /// </summary>
    static void AddCourse(Browser b, string course) =>
        Add(b, "Curricula.aspx", new() { ["kcName"] = course, ["kcPrice"] = "100", ["kcDes"] = "介绍", ["kcDate"] = "2026-03-01", ["UpdatePwd"] = "添加" });

    /// <summary>Follows the major's 课程管理 link on WebFormProM.aspx.</summary>
    static void OpenCourses(Browser b, object major)
    {
        b.Get(Org + "WebFormProM.aspx");
        // The regex takes the href that ends in kindid=<major> and whose link text is 课程管理. It
        // then HTML-decodes entities such as &amp;, resolves the result against the current URL
        // and requests only the path and query. With no match the group is empty, which resolves
        // to the current page.
        b.Get(new Uri(new Uri(b.Url), System.Net.WebUtility.HtmlDecode(Regex.Match(b.Html, "href=\"([^\"]*kindid=" + major + ")\"[^>]*>课程管理").Groups[1].Value)).PathAndQuery);
    }

    static void AddNews(Browser b, string title) =>
        Add(b, "AddNews.aspx", new() { ["TextBox1"] = title, ["TextBox2"] = "关键字", ["TextBox3"] = "作者", ["FCKeditor1"] = "正文", ["TextBox4"] = "2026-06-01", ["UpdatePwd"] = "发布" });

    [Fact]
    public void HomeCountsAndListsTheInstitutionsResumesAndNews()
    {
        var b = New(out var name);
        Add(b, "JianLiZhong.aspx", Resume("张三"));
        Add(b, "JianLiZhong.aspx", Resume("李四"));
        AddNews(b, "N1");
        b.Get(Org + "Admin_Index.aspx");
        Assert.Contains(name + "学院", b.Html);
        // The trailing "<" anchors each count, so a value such as 20 would not pass as 2. Here no
        // jobs, two resumes and one news item are expected.
        Assert.Contains("id=\"zwNum\">0<", b.Html);
        Assert.Contains("id=\"qzNum\">2<", b.Html);
        Assert.Contains("id=\"newsNum\">1<", b.Html);
        Assert.Contains("张三的简历", b.Html);
        Assert.Contains("李四的简历", b.Html);
        b.Get(Org + "Inte_admin.aspx");
        // The greeting uses the member name given at registration, which is the user name plus 学院.
        Assert.Contains("欢迎您，" + name + "学院", b.Html);
    }

    [Fact]
    public void InstitutionChangesItsPassword()
    {
        var b = New(out var name);
        b.Get(Org + "WebFormAdminPwd.aspx");
        // A wrong old password is tried first. The second Post goes to the page returned by this
        // failed attempt.
        b.Post(new() { ["txtPwd"] = "wrong1", ["txtNewPwd"] = "new123", ["txtNewPwd2"] = "new123", ["UpdatePwd"] = "修改" });
        Assert.Contains("原始密码错误", b.Html);
        b.Post(new() { ["txtPwd"] = Members.Password, ["txtNewPwd"] = "new123", ["txtNewPwd2"] = "new123", ["UpdatePwd"] = "修改" });
        Assert.Contains("修改成功", b.Html);
        // After the change, the default password no longer reaches the institution home page,
        // while the new password does.
        Assert.DoesNotContain("Admin_Index.aspx", Members.LogIn(site, name, 3).Url);
        Assert.EndsWith("/Organization/Admin_Index.aspx", Members.LogIn(site, name, 3, "new123").Url);
    }

    [Fact]
    public void JobsPageShowsTheMemberTypesAndSearches()
    {
        var b = New(out _);
        b.Get(Org + "JobManager.aspx");
        Assert.Contains("InterJobManager.aspx?type=1\">就业中心", b.Html);
        Assert.Contains("InterJobManager.aspx?type=0\">培训机构", b.Html);
        string key = "k" + Guid.NewGuid().ToString("N")[..6];
        // The field names carry the user control's prefix. The key is random, so no job matches
        // and the empty-list text is expected after the redirect to the search URL.
        b.Post(new() { ["InterJobsManager1$txtKey"] = key, ["InterJobsManager1$btnSearch"] = "搜索" });
        Assert.Contains(Org + "InterJobManager.aspx?type=&condition=YX_JobName", b.Url);
        Assert.Contains(key, b.Url);
        Assert.Contains("暂无职位", b.Html);
    }

    [Fact]
    public void TalentResumeIsAddedEditedAndLosesItsAttachment()
    {
        var b = New(out var name);
        b.Get(Org + "JianLiZhong.aspx");
        // A few bytes named cv.jpg are uploaded as the attachment along with the resume fields.
        b.PostFile(Resume("王五"), "FileUpload1", "cv.jpg", [0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3]);
        Assert.Contains("添加成功", b.Html);
        Add(b, "JianLiZhong.aspx", Resume("赵六"));
        b.Get(Org + "JianLiLeiBiao.aspx");
        Assert.Contains("王五的简历", b.Html);
        Assert.Contains("赵六的简历", b.Html);
        // The id is taken from the edit link that follows the resume title, so it is all digits,
        // which is why it can be concatenated into the SQL below.
        string id = Regex.Match(b.Html, "王五的简历 <a href=\"ModifyResume.aspx\\?YX_ID=(\\d+)").Groups[1].Value;
        string file = (string)site.Scalar("select YX_FuJian from YX_Jianli where YX_ID=" + id);
        // The stored path is relative to the site directory and sits under the individual upload
        // folder, even though an institution uploaded the file.
        Assert.StartsWith("Center/Individual/Upphoto/", file);
        Assert.True(File.Exists(Path.Combine(site.SiteDir, file)));

        b.Get(Org + "ModifyResume.aspx?YX_ID=" + id);
        b.Post(new() { ["TextBox1"] = "王五二", ["Button1"] = "保存" });
        Assert.Contains("修改成功", b.Html);
        Assert.Equal("王五二", site.Scalar("select YX_Name from YX_Jianli where YX_ID=" + id));
        // Editing only the name keeps the stored attachment path unchanged.
        Assert.Equal(file, site.Scalar("select YX_FuJian from YX_Jianli where YX_ID=" + id));

        b.Get(Org + "ModifyResume.aspx?YX_ID=" + id);
        // The edit page carries a delete link with url=...&action=del. It is HTML-decoded and
        // requested, after which the column becomes an empty string, the file is gone, and the
        // upload control is shown again.
        b.Get(Org + System.Net.WebUtility.HtmlDecode(Regex.Match(b.Html, "ModifyResume.aspx\\?url=[^']*action=del[^']*").Value));
        Assert.Equal("", site.Scalar("select YX_FuJian from YX_Jianli where YX_ID=" + id));
        Assert.False(File.Exists(Path.Combine(site.SiteDir, file)));
        Assert.Contains("FileUpload1", b.Html);
    }

    [Fact]
    public void MajorsAreAddedAndDeletingOneDeletesItsCourses()
    {
        var b = New(out var name);
        AddMajor(b, "计算机");
        AddMajor(b, "会计");
        AddCourse(b, "C语言");
        Assert.Contains("添加成功", b.Html);
        b.Get(Org + "WebFormProM.aspx");
        Assert.Contains("会计", b.Html);
        Assert.Contains("你确认要删除", b.Html);
        // Singleline lets .*? cross lines, and laziness picks the first postback target ending in
        // DELETE after the name. That target is posted as the event with no fields.
        b.Post(new(), Regex.Match(b.Html, "计算机.*?__doPostBack\\(&#39;([^&]*DELETE)&#39;", RegexOptions.Singleline).Groups[1].Value);
        Assert.DoesNotContain("计算机", b.Html);
        Assert.Contains("会计", b.Html);
        Assert.Equal(1L, Count("YX_ZhuanYeManage", "YX_ShoolID", Id(name)));
        // The only course was listed under the first major, so deleting that major leaves the
        // institution with no courses at all.
        Assert.Equal(0L, Count("YX_Curricula", "YX_ComID", Id(name)));
    }

    [Fact]
    public void CoursesAreAddedListedPerMajorAndDeleted()
    {
        var b = New(out var name);
        b.Get(Org + "Curricula.aspx");
        // Without a major the course page refuses to publish.
        Assert.Contains("请先添加专业后才发布课程", b.Html);
        AddMajor(b, "计算机");
        b.Get(Org + "Curricula.aspx");
        // An empty course name must not produce the success text.
        b.Post(new() { ["kcName"] = "", ["kcPrice"] = "100", ["kcDes"] = "介绍", ["UpdatePwd"] = "添加" });
        Assert.DoesNotContain("添加成功", b.Html);
        AddCourse(b, "C语言");
        AddCourse(b, "数据结构");
        // The institution has exactly one major here, so the scalar is that major's id.
        var major = site.Scalar("select YX_ID from YX_ZhuanYeManage where YX_ShoolID=@i", ("@i", Id(name)));
        OpenCourses(b, major);
        Assert.Contains("C语言 100 计算机", b.Html);
        Assert.Contains("数据结构 100 计算机", b.Html);
        // The first delete link on the page removes one of the two courses, leaving one.
        b.Get(Org + "CurriculaManage.aspx?action=del&newsId=" + Regex.Match(b.Html, "action=del&newsId=(\\d+)").Groups[1].Value);
        Assert.Equal(1L, Count("YX_Curricula", "YX_ComID", Id(name)));
    }

    [Fact]
    public void TrainingNoticesAreAddedListedAndDeleted()
    {
        var b = New(out var name);
        Add(b, "TrainingInfo.aspx", new() { ["title"] = "Tbad", ["FCKeditor1"] = "内容", ["sxdate"] = "someday", ["addBtn"] = "添加" });
        // A date field that does not parse is rejected with a message instead of being saved.
        Assert.Contains("日期格式不正确", b.Html);
        foreach (var t in new[] { "Train1", "Train2" })
            Add(b, "TrainingInfo.aspx", new() { ["title"] = t, ["FCKeditor1"] = "内容" + t, ["sxdate"] = "2026-05-01", ["addBtn"] = "添加" });
        b.Get(Org + "TrainingInfo_Manage.aspx");
        Assert.Contains("Train1 2026-05-01", b.Html);
        Assert.Contains("Train2 2026-05-01", b.Html);
        b.Get(Org + "TrainingInfo_Manage.aspx?action=del&newsId=" + Regex.Match(b.Html, "action=del&newsId=(\\d+)").Groups[1].Value);
        Assert.Equal(1L, Count("YX_TrainingInfo", "schoolID", Id(name)));
    }

    [Fact]
    public void NewsIsAddedListedEditedAndDeleted()
    {
        var b = New(out var name);
        // An empty title stores no row.
        AddNews(b, "");
        Assert.Equal(0L, Count("YX_News", "YX_UserID", Id(name)));
        AddNews(b, "News1");
        AddNews(b, "News2");
        b.Get(Org + "CenterNews.aspx");
        Assert.Contains("News1 2026-06-01", b.Html);
        Assert.Contains("News2 2026-06-01", b.Html);
        string id = Regex.Match(b.Html, "0_ModiNews.aspx\\?newsId=(\\d+)").Groups[1].Value;
        // A second, newly registered institution opening the same edit link gets the parameter
        // error, so the page checks who owns the news.
        Assert.Contains("参数传递错误", New(out _).Get(Org + "0_ModiNews.aspx?newsId=" + id));
        b.Get(Org + "0_ModiNews.aspx?newsId=" + id);
        b.Post(new() { ["title"] = "Edited", ["UpdateBtn"] = "修改" });
        Assert.Contains("修改成功", b.Html);
        Assert.Equal("Edited", site.Scalar("select YX_Title from YX_News where YX_ID=" + id));
        // Deletion is a plain GET with action=del.
        b.Get(Org + "CenterNews.aspx?action=del&newsId=" + id);
        Assert.Equal(1L, Count("YX_News", "YX_UserID", Id(name)));
    }

    [Fact]
    public void TrainingInstitutionsNewsMajorsAndCoursesShowOnItsOwnAndTheAdminTrainingPages()
    {
        var b = New(out var name, type: 0);
        string u = Guid.NewGuid().ToString("N")[..6];
        AddNews(b, "培训新闻" + u);
        AddMajor(b, "培训专业" + u);
        AddCourse(b, "培训课程" + u);
        var major = site.Scalar("select YX_ID from YX_ZhuanYeManage where YX_ShoolID=@i", ("@i", Id(name)));
        // The closing quote is part of the expected text, so newsId=12" cannot match inside
        // newsId=123".
        string news = "newsId=" + site.Scalar("select YX_ID from YX_News where YX_Title=@t", ("@t", "培训新闻" + u)) + "\"";
        b.Get(Org + "CenterNews.aspx");
        Assert.Contains("0_ModiNews.aspx?" + news, b.Html);
        OpenCourses(b, major);
        Assert.Contains("培训课程" + u + " 100 培训专业" + u, b.Html);

        var admin = AdminTests.LogIn(site);
        admin.Get("/admin/index.aspx");
        // The admin menu must link the training-institution member list into the right frame, and
        // it must link the three pages checked next.
        Assert.Contains("WebFormOtherInsite.aspx?userType=0' target='rightframe'>培训机构会员管理", admin.Html);
        foreach (var page in new[] { "ZYManageP.aspx", "CurriculaManageP.aspx", "ProfessionalForEdit.aspx" }) Assert.Contains("href=\"" + page + "\"", admin.Html);
        Assert.Contains(name, admin.Get("/admin/WebFormOtherInsite.aspx?userType=0"));
        Assert.Contains(news, admin.Get("/admin/TrainNews_Manage.aspx"));
        Assert.Contains(news, admin.Get("/admin/Com_New.aspx"));
        // The news appears on the training and company news lists but not on the type 4 list.
        Assert.DoesNotContain(news, admin.Get("/admin/ComNews_Manage.aspx?type=4"));
        Assert.Contains("培训专业" + u, admin.Get("/admin/ZYManageP.aspx"));
        Assert.Contains("培训课程" + u, admin.Get("/admin/CurriculaManageP.aspx?kindid=" + major));
    }

    [Fact]
    public void StudentInformationIsAddedThenEdited()
    {
        var b = New(out var name);
        b.Get(Org + "StudentInfo.aspx");
        // Button1 adds the first record. Once the record exists, the page shows the text in its
        // textarea and Button2 edits it.
        b.Post(new() { ["FCKeditor1"] = "学员甲", ["Button1"] = "添加" });
        Assert.Contains("添加成功", b.Html);
        b.Get(Org + "StudentInfo.aspx");
        Assert.Contains("学员甲</textarea>", b.Html);
        b.Post(new() { ["FCKeditor1"] = "学员乙", ["Button2"] = "修改" });
        Assert.Contains("修改成功", b.Html);
        Assert.Equal("学员乙", site.Scalar("select yx_studentInfo from YX_SchoolInfo where yx_schoolId=@i", ("@i", Id(name))));
    }

    [Fact]
    public void MenuLogsOutAndAClosedInstitutionIsSentToErr()
    {
        var b = New(out _);
        b.Get(Org + "Admin_Index.aspx");
        // The menu's exit control is fired as a postback event. After it, the home page sends the
        // browser to the login page.
        b.Post(new(), "left1$exitgo");
        Assert.Contains("退出成功", b.Html);
        b.Get(Org + "Admin_Index.aspx");
        Assert.EndsWith("/User/Login.aspx", b.Url);

        var closed = New(out var name);
        var admin = AdminTests.LogIn(site);
        admin.Get("/admin/WebFormOtherInsite.aspx?userType=1");
        // The admin withdraws approval for this institution by posting its id in valuelist. From
        // then on its pages redirect to Err.aspx, whose exit button leads to Index.aspx.
        admin.Post(new() { ["valuelist"] = Id(name).ToString(), ["Button3"] = "取消审核" });
        closed.Get(Org + "StudentInfo.aspx");
        Assert.EndsWith(Org + "Err.aspx", closed.Url);
        closed.Post(new(), "exitBtn");
        Assert.EndsWith(Org + "Index.aspx", closed.Url);

        // The admin creates a member type with a random id from 1000 to 9999 and the given role
        // value. An institution registered with that type is sent back to its home page from the
        // resume page but may open the student information page.
        int type = Random.Shared.Next(1000, 10000);
        admin.Get("/admin/Other/TypeOperation.aspx");
        admin.Post(new() { ["txtName"] = "学员类" + type, ["txtTypeID"] = type.ToString(), ["roles$6"] = "|7|", ["btnSubmit"] = "提交" });
        var limited = Members.RegisterInstitution(site, "i" + Guid.NewGuid().ToString("N")[..8], type);
        limited.Get(Org + "JianLiZhong.aspx");
        Assert.EndsWith(Org + "Admin_Index.aspx", limited.Url);
        limited.Get(Org + "StudentInfo.aspx");
        Assert.EndsWith(Org + "StudentInfo.aspx", limited.Url);
    }
}
