/*
 * Drives the admin pages for companies, company jobs, applications, job seekers, news, member
 * types and institutions through a scripted browser, and checks each effect by querying the
 * database directly. Each test first creates its own members and content through the member-facing
 * pages, then logs in as the administrator and searches, toggles, edits and deletes them. Names
 * get a random suffix, so tests sharing one site in the "site" collection never see each other's
 * rows. The helpers S and Id run one-parameter queries bound to @a, and Row fires a row's
 * post-back link the way a click would.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ObriFen.Tests;

/// <summary>Admin jobs #59-#66: companies, company jobs, applications, job seekers, news, member types, institutions and their content.</summary>
[Collection("site")]
public class AdminMembersTests(Site site)
{
    /// <summary>
    /// First eight hex characters of a new GUID, appended to names so every run creates rows no
    /// other test or earlier run can match.
    /// </summary>
    static string Uid() => Guid.NewGuid().ToString("N")[..8];

    object S(string sql, object a) => site.Scalar(sql, ("@a", a));

    /// <summary>
    /// Scalar query converted to int, used to look up the ID of a row the test just created by its
    /// unique name.
    /// </summary>
    int Id(string sql, object a) => Convert.ToInt32(S(sql, a));

    /// <summary>Clicks the post-back link whose control ID ends the target, in the table row holding rowText.</summary>
    static void Row(Browser b, string rowText, string id)
    {
        // Takes the first table row whose markup contains rowText; First throws if no row matches,
        // which fails the test at once.
        string row = Regex.Matches(b.Html, "<tr.*?</tr>", RegexOptions.Singleline).First(r => r.Value.Contains(rowText)).Value;
        // The link's target is HTML-encoded between &#39; quotes, and only a target whose last
        // $-separated segment equals id matches; the form is then posted with that target as the
        // event source.
        b.Post(new(), Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;").Groups[1].Value);
    }

    /// <summary>
    /// Field set for the resume form; the person's name is 李 plus the title, so later checks can
    /// find the same resume by either value.
    /// </summary>
    static Dictionary<string, string> Resume(string title) => new()
    {
        ["TextBox19"] = title, ["TextBox1"] = "李" + title, ["TextBox2"] = "1990-01-01", ["TextBox3"] = "13800000000",
        ["TextBox12"] = "2027-01-01", ["DropDownList1"] = "本科", ["prov"] = "1", ["city"] = "2", ["Button1"] = "保存"
    };

    Browser Institution(string name)
    {
        // Lands under /User/Organization/ only if the institution registration succeeded, so later
        // steps can rely on a logged-in institution browser.
        var b = Members.RegisterInstitution(site, name);
        Assert.Contains("/User/Organization/", b.Url);
        return b;
    }

    [Fact]
    public void CompaniesAreSearchedSwitchedEditedAndBatched()
    {
        string c1 = "c" + Uid(), c2 = "c" + Uid();
        Members.RegisterCompany(site, c1); Members.RegisterCompany(site, c2);
        // The two companies differ only in name, so the search below must return c1 alone.
        int id1 = Id("select YX_ID from YX_Company where YX_UserName=@a", c1), id2 = Id("select YX_ID from YX_Company where YX_UserName=@a", c2);
        var b = AdminTests.LogIn(site);
        b.Get("/admin/ComManage.aspx");
        // Searches by user name; the check that c2 is absent shows the filter applied rather than
        // a full list.
        b.Post(new() { ["ddlType"] = "YX_UserName", ["txtKey"] = c1, ["btnSearch"] = "搜索" });
        Assert.Contains(c1, b.Html); Assert.DoesNotContain(c2, b.Html);
        // Clicks lbMQ in c1's row, which is expected to set isMQ to 1 on that company only.
        Row(b, c1, "lbMQ");
        Assert.Equal(1L, S("select isMQ from YX_Company where YX_ID=@a", id1));
        b.Get("/admin/ComManage.aspx");
        // valuelist carries the comma-joined IDs of the checked rows; the 推荐 button marks both as
        // recommended.
        b.Post(new() { ["valuelist"] = id1 + "," + id2, ["Button4"] = "推荐" });
        Assert.Equal(2L, site.Scalar("select count(*) from YX_Company where TuiJian=1 and YX_ID in (" + id1 + "," + id2 + ")"));

        b.Get("/admin/ComInfo.aspx?comid=" + id1);
        // The phone is posted empty on purpose; the next assertion shows an empty phone leaves the
        // stored number unchanged.
        var info = new Dictionary<string, string> { ["phone_text"] = "", ["linkName_text"] = "王五", ["email_text"] = "hr@test.example", ["des_text"] = "软件企业",
            ["kind_select"] = "民营企业", ["scope_select"] = "50人以下", ["prov"] = "2", ["city"] = "3", ["tradeClass"] = "1", ["tradeClassSec"] = "2", ["editBtn"] = "修改" };
        b.Post(info);
        // 010-12345678 is the value the company already had, so the blank field was not written.
        Assert.Equal("010-12345678", S("select YX_Phone from YX_Company where YX_ID=@a", id1));
        info["phone_text"] = "020-87654321";
        b.Post(info);
        // The three columns are joined with |, so a correct save reads 020-87654321|民营企业|2.
        Assert.Equal("020-87654321|民营企业|2", S("select YX_Phone||'|'||YX_Kind||'|'||YX_Province from YX_Company where YX_ID=@a", id1));

        b.Get("/admin/ComModiPWD.aspx?comid=" + id1);
        // New password and its repeat match, so the page reports success.
        b.Post(new() { ["newPwd_text"] = "newpw777", ["newPwdBak_text"] = "newpw777", ["editPwdBtn"] = "修改" });
        Assert.Contains("修改成功", b.Html);
        // Logging in as a company (type 2) with the new password must reach the company home page,
        // which proves the password was stored.
        Assert.EndsWith("/User/Company/Index.aspx", Members.LogIn(site, c1, 2, "newpw777").Url);
        b.Get("/admin/Job_Reports.aspx?comid=" + id1);
        // The report page shows the company's name, which here is the user name followed by 公司.
        Assert.Contains(c1 + "公司", b.Html);
    }

    [Fact]
    public void CompanyJobsAreSearchedEditedViewedAndDeleted()
    {
        string c = "c" + Uid(), j1 = "岗" + Uid(), j2 = "岗" + Uid();
        var com = Members.RegisterCompany(site, c);
        // PublishJob returns each new job's ID, so both jobs belong to one company.
        int id1 = CompanyTests.PublishJob(com, j1), id2 = CompanyTests.PublishJob(com, j2);
        var b = AdminTests.LogIn(site);
        b.Get("/admin/ComJobManage.aspx");
        Assert.Contains(j1, b.Html); Assert.Contains(j2, b.Html);
        b.Post(new() { ["ddlType"] = "YX_JobName", ["txtKey"] = j1, ["btnSearch"] = "搜索" });
        Assert.Contains(j1, b.Html); Assert.DoesNotContain(j2, b.Html);
        b.Get("/admin/Job_Modi.aspx?jobID=" + id1);
        b.Post(new() { ["txtJobName"] = j1 + "改", ["TextBox1"] = "60", ["prov"] = "3", ["city"] = "5", ["tradeClass"] = "2", ["tradeClassSec"] = "3", ["Button3"] = "修改" });
        // The address is stored as province and city joined by a comma, so prov 3 and city 5 give
        // 3,5.
        Assert.Equal(j1 + "改|60|3,5", S("select YX_JobName||'|'||YX_Term||'|'||YX_Address from YX_Job where YX_ID=@a", id1));
        b.Get("/admin/JobView.aspx?jobID=" + id1);
        Assert.Contains(j1 + "改", b.Html);
        // The second job's view shows the company's contact number, the phone the company had on
        // registration.
        Assert.Contains("电话:010-12345678", b.Get("/admin/JobView.aspx?jobID=" + id2));
        // Deletes the first job through the query-string action; the second is removed by the
        // batch button, and the count covers both paths.
        b.Get("/admin/ComJobManage.aspx?jobID=" + id1 + "&action=del");
        b.Get("/admin/ComJobManage.aspx");
        b.Post(new() { ["valuelist"] = id2.ToString(), ["Button2"] = "删除所选" });
        Assert.Equal(0L, site.Scalar("select count(*) from YX_Job where YX_ID in (" + id1 + "," + id2 + ")"));
    }

    [Fact]
    public void ApplicationsAndInvitationsAreListedViewedAndDeleted()
    {
        string p = "p" + Uid(), title = "简" + Uid();
        var com = Members.RegisterCompany(site, "c" + Uid());
        int job1 = CompanyTests.PublishJob(com, "岗" + Uid()), job2 = CompanyTests.PublishJob(com, "岗" + Uid());
        var per = Members.RegisterPerson(site, p);
        per.Get("/User/Person/JianLiZhong.aspx");
        // The resume also gets trade codes 2 and 3, which the admin view must later show by name.
        per.Post(new(Resume(title)) { ["tradeClass"] = "2", ["tradeClassSec"] = "3" });
        int jl = Id("select YX_ID from YX_Jianli where YX_MingCheng=@a", title);
        // The same resume is sent to both jobs, which yields two application rows for one resume.
        foreach (int job in new[] { job1, job2 })
        {
            per.Get("/User/Person/AddShengQing.aspx?VanID=" + job);
            per.Post(new() { ["HiddenField1"] = jl.ToString(), ["txtTitle"] = "应聘", ["txtInfor"] = "请考虑", ["btnSubmit"] = "提交" });
        }
        // The company invites the person by the person's row ID, creating the interview invitation
        // the admin page lists.
        com.Get("/User/Company/IIAdd.aspx?userid=" + Id("select YX_ID from YX_GeRenInfo where YX_UserName=@a", p));
        com.Post(new() { ["txtTitle"] = "面试" + title, ["txtContent"] = "周一来面试", ["btnSubmit"] = "发送" });

        var b = AdminTests.LogIn(site);
        b.Get("/admin/ComJLManage.aspx");
        // One ComViewJL link per application is expected, so the count of 2 matches the two
        // applications sent above.
        Assert.Equal(2, Regex.Matches(b.Html, "ComViewJL.aspx\\?JL_ID=" + jl + "\"").Count);
        // The photo path is written straight into the table so the admin view has a picture to
        // render.
        site.Scalar("update YX_GeRenInfo set YX_Photo='UpLoadFile/p.jpg' where YX_UserName=@a", ("@a", p));
        b.Get("/admin/ComViewJL.aspx?JL_ID=" + jl);
        Assert.Contains("李" + title, b.Html);
        // The image source is the stored path with a ../../ prefix, unquoted in the markup.
        Assert.Contains("<img src=../../UpLoadFile/p.jpg", b.Html);
        // Trade codes 2 and 3 posted with the resume are expected to appear as 销售/市场 and 销售代表.
        Assert.Matches("id=\"qwhy\"[^>]*>销售/市场<", b.Html);
        Assert.Matches("id=\"qwzy\"[^>]*>销售代表<", b.Html);
        b.Get("/admin/ViewJobUser.aspx?UserId=" + p);
        Assert.Contains("id=\"nowarea\"", b.Html);
        // Deletes the lower-numbered application by its ID, leaving exactly one.
        b.Get("/admin/ComJLManage.aspx?JLID=" + Id("select min(YX_ID) from YX_Resume where JL_ID=@a", jl) + "&action=del");
        Assert.Equal(1L, S("select count(*) from YX_Resume where JL_ID=@a", jl));
        // The ID of the remaining application is fed to the batch delete, after which none remain.
        b.Post(new() { ["valuelist"] = S("select YX_ID from YX_Resume where JL_ID=@a", jl).ToString(), ["Button2"] = "删除所选" });
        Assert.Equal(0L, S("select count(*) from YX_Resume where JL_ID=@a", jl));

        b.Get("/admin/InvitationInterview.aspx");
        Assert.Contains("面试" + title, b.Html);
        // The invitation is found by its unique title, and its ID is posted to the batch delete.
        b.Post(new() { ["valuelist"] = S("select YX_II_ID from YX_InvitationInterview where YX_II_Title=@a", "面试" + title).ToString(), ["Button2"] = "删除所选" });
        Assert.Equal(0L, S("select count(*) from YX_InvitationInterview where YX_II_Title=@a", "面试" + title));
    }

    [Fact]
    public void JobSeekersAreApprovedGivenPasswordsAndTheirResumesAndBookmarksManaged()
    {
        string p1 = "p" + Uid(), p2 = "p" + Uid(), title = "简" + Uid();
        var per = Members.RegisterPerson(site, p1); Members.RegisterPerson(site, p2);
        int id1 = Id("select YX_ID from YX_GeRenInfo where YX_UserName=@a", p1), id2 = Id("select YX_ID from YX_GeRenInfo where YX_UserName=@a", p2);
        var b = AdminTests.LogIn(site);
        b.Get("/admin/GeRenHuiYanManage.aspx");
        b.Post(new() { ["ddlType"] = "YX_UserName", ["txtKey"] = p1, ["btnSearch"] = "搜索" });
        Assert.Contains(p1, b.Html); Assert.DoesNotContain(p2, b.Html);
        // lbTJ in p1's row is expected to set IsTJ to 1 for that job seeker only.
        Row(b, p1, "lbTJ");
        Assert.Equal(1L, S("select IsTJ from YX_GeRenInfo where YX_ID=@a", id1));
        string both = "(" + id1 + "," + id2 + ")";
        b.Get("/admin/GeRenHuiYanManage.aspx");
        // Both seekers are unapproved first and then approved, so each Flag value is seen after an
        // explicit change.
        b.Post(new() { ["valuelist"] = id1 + "," + id2, ["Button3"] = "取消审核" });
        Assert.Equal(2L, site.Scalar("select count(*) from YX_GeRenInfo where Flag=0 and YX_ID in " + both));
        b.Post(new() { ["valuelist"] = id1 + "," + id2, ["Button1"] = "审核" });
        Assert.Equal(2L, site.Scalar("select count(*) from YX_GeRenInfo where Flag=1 and YX_ID in " + both));

        b.Get("/admin/Change.aspx?userid=" + id1 + "&url=GeRenHuiYanManage.aspx");
        // A two-character password is rejected with a format message, and the valid one afterwards
        // is accepted.
        b.Post(new() { ["txtPwd"] = "ab", ["txtPwd2"] = "ab", ["btnSubmit"] = "修改" });
        Assert.Contains("密码格式不正确", b.Html);
        b.Post(new() { ["txtPwd"] = "pw654321", ["txtPwd2"] = "pw654321", ["btnSubmit"] = "修改" });
        // Type 1 logs in as a job seeker, so reaching the person home page proves the admin-set
        // password works.
        Assert.EndsWith("/User/Person/Index.aspx", Members.LogIn(site, p1, 1, "pw654321").Url);

        per.Get("/User/Person/JianLiZhong.aspx");
        // The resume is saved by the seeker, so the admin resume list has a row to show.
        per.Post(Resume(title));
        int jl = Id("select YX_ID from YX_Jianli where YX_MingCheng=@a", title);
        b.Get("/admin/GeRenMange/JianliGuanLi.aspx");
        Assert.Contains(title, b.Html);
        b.Get("/admin/GeRenMange/JianLiZhong.aspx?YX_ID=" + jl);
        b.Post(new() { ["TextBox1"] = "王" + title, ["Button1"] = "保存" });
        Assert.Equal("王" + title, S("select YX_Name from YX_Jianli where YX_ID=@a", jl));
        // A plain GET with IsShiYong=1 sets the resume's YX_IsShiYong to 1.
        b.Get("/admin/GeRenMange/IsShiYongJianLi.aspx?YX_ID=" + jl + "&IsShiYong=1");
        Assert.Equal(1L, S("select YX_IsShiYong from YX_Jianli where YX_ID=@a", jl));

        int job = CompanyTests.PublishJob(Members.RegisterCompany(site, "c" + Uid()), "岗" + Uid());
        // Visiting the bookmark page with the job ID bookmarks that job for this seeker.
        per.Get("/User/Person/AddShouChang.aspx?VanID=" + job);
        b.Get("/admin/GeRenMange/JobBookMark.aspx");
        // The bookmark row is found by the job link's query text, closing quote included, so
        // jobID=12 cannot match jobID=123.
        Row(b, "jobID=" + job + "\"", "lbDel");
        Assert.Equal(0L, S("select count(*) from YX_JobSC where WorkID=@a", job));
        // Deleting by query string removes the resume row outright.
        b.Get("/admin/GeRenMange/DelJianli.aspx?YX_ID=" + jl);
        Assert.Equal(0L, S("select count(*) from YX_Jianli where YX_ID=@a", jl));
    }

    [Fact]
    public void NewsOfEachCategoryAreListedEditedAndDeleted()
    {
        string t1 = "企" + Uid(), t2 = "中" + Uid();
        // One field set serves both the company and the institution news forms, which share field
        // names.
        Dictionary<string, string> News(string t) => new() { ["TextBox1"] = t, ["TextBox2"] = "关键字", ["TextBox3"] = "作者", ["FCKeditor1"] = "正文", ["TextBox4"] = "2026-12-01", ["UpdatePwd"] = "发布" };
        var com = Members.RegisterCompany(site, "c" + Uid());
        com.Get("/User/Company/PublishNews.aspx"); com.Post(News(t1));
        // An institution is needed because the Center news list below shows only institution news.
        var org = Institution("i" + Uid());
        org.Get("/User/Organization/AddNews.aspx"); org.Post(News(t2));
        int n1 = Id("select YX_ID from YX_News where YX_Title=@a", t1), n2 = Id("select YX_ID from YX_News where YX_Title=@a", t2);

        var b = AdminTests.LogIn(site);
        b.Get("/admin/ComNews_Manage.aspx");
        // Both news items are found by their edit links, which carry the newsId.
        Assert.Contains("newsId=" + n1 + "\"", b.Html); Assert.Contains("newsId=" + n2 + "\"", b.Html);
        b.Post(new() { ["ddlType"] = "YX_Title", ["txtKey"] = t2, ["btnSearch"] = "搜索" });
        Assert.Contains("newsId=" + n2 + "\"", b.Html); Assert.DoesNotContain("newsId=" + n1 + "\"", b.Html);
        // The Center list shows the institution's item and not the company's, so the two lists are
        // split by who published.
        b.Get("/admin/CenterComNews_Manage.aspx");
        Assert.Contains("CenterModiNews.aspx?newsId=" + n2 + "\"", b.Html); Assert.DoesNotContain("newsId=" + n1 + "\"", b.Html);
        b.Get("/admin/CenterModiNews.aspx?newsId=" + n2);
        // An empty title leaves the stored title as it was; the next post then changes it and
        // ticks the sh box.
        b.Post(new() { ["title"] = "", ["sh"] = "on", ["UpdateBtn"] = "修改" });
        Assert.Equal(t2, S("select YX_Title from YX_News where YX_ID=@a", n2));
        b.Post(new() { ["title"] = t2 + "改", ["sh"] = "on", ["UpdateBtn"] = "修改" });
        // Title and status joined with | read t2改|1, showing both the rename and the ticked sh box
        // were stored.
        Assert.Equal(t2 + "改|1", S("select YX_Title||'|'||YX_CurrentStatus from YX_News where YX_ID=@a", n2));
        b.Get("/admin/ModiNews.aspx?newsId=" + n1);
        b.Post(new() { ["title"] = t1 + "改", ["UpdateBtn"] = "修改" });
        Assert.Equal(t1 + "改", S("select YX_Title from YX_News where YX_ID=@a", n1));
        Assert.Contains("修改成功", b.Html);
        // The success page must not carry ThreadAbortException text as well as the success
        // message.
        Assert.DoesNotContain("ThreadAbortException", b.Html);

        // The institution item is deleted by query string and the company item by batch, and the
        // count covers both.
        b.Get("/admin/CenterComNews_Manage.aspx?newsId=" + n2 + "&action=del");
        b.Get("/admin/ComNews_Manage.aspx");
        b.Post(new() { ["valuelist"] = n1.ToString(), ["Button2"] = "删除所选" });
        Assert.Equal(0L, site.Scalar("select count(*) from YX_News where YX_ID in (" + n1 + "," + n2 + ")"));
    }

    [Fact]
    public void MemberTypesAreAddedWithRolesEditedAndListedInTheMenu()
    {
        // Random.Next excludes its upper bound, so the type number is a random value from 1000 to
        // 999999, unlikely to clash with other runs.
        string name = "类" + Uid(), tid = Random.Shared.Next(1000, 1000000).ToString();
        var b = AdminTests.LogIn(site);
        b.Get("/admin/Other/TypeOperation.aspx");
        // Ticking roles 0 and 5 sends their values |1| and |6|; the type is not flagged and allows
        // registration.
        b.Post(new() { ["txtName"] = name, ["txtTypeContent"] = "说明", ["txtTypeID"] = tid, ["roles$0"] = "|1|", ["roles$5"] = "|6|", ["rbtReg"] = "1", ["rbtFalg"] = "0", ["txtRegDesc"] = "注册说明", ["btnSubmit"] = "提交" });
        // RoleList is stored with trailing commas, so the joined columns read |1|,|6|,|0| followed
        // by the type number.
        Assert.Equal("|1|,|6|,|0|" + tid, S("select RoleList||'|'||IsFlag||'|'||TypeID from YX_OtherComType where KindName=@a", name));
        b.Get("/admin/Other/TypeOperation.aspx");
        // A second type with the same number is refused and no row is added.
        b.Post(new() { ["txtName"] = name + "重", ["txtTypeID"] = tid, ["btnSubmit"] = "提交" });
        Assert.Contains("该类型号码已经存在", b.Html);
        Assert.Equal(0L, S("select count(*) from YX_OtherComType where KindName=@a", name + "重"));

        b.Get("/admin/Other/TypeOperation.aspx?id=" + Id("select YX_ID from YX_OtherComType where KindName=@a", name));
        // With roles$5 sent as null, the test expects only |1| to remain in RoleList.
        b.Post(new() { ["txtName"] = name + "改", ["roles$5"] = null, ["btnSubmit"] = "提交" });
        Assert.Equal("|1|,", S("select RoleList from YX_OtherComType where KindName=@a", name + "改"));
        // The admin menu gets a link for the renamed type, opening its member list in rightframe.
        b.Get("/admin/index.aspx");
        Assert.Contains("WebFormOtherInsite.aspx?userType=" + tid + "' target='rightframe'>" + name + "改会员管理", b.Html);
        // Registers a member of this type, which must block the type's deletion.
        Members.Register(site, 3, "i" + Uid(), int.Parse(tid));
        b.Get("/admin/Other/TypeManage.aspx");
        // The first delete is refused with a message while a member of this type exists, and the
        // type row stays.
        Row(b, name + "改", "lbDel");
        Assert.Contains("改类型下含有用户", b.Html);
        Assert.Equal(1L, S("select count(*) from YX_OtherComType where TypeID=@a", tid));
        // Removing the member row directly clears the way, so the second delete succeeds.
        site.Scalar("delete from YX_OrganInfo where YX_Type=@a", ("@a", tid));
        b.Get("/admin/Other/TypeManage.aspx");
        Row(b, name + "改", "lbDel");
        Assert.Equal(0L, S("select count(*) from YX_OtherComType where TypeID=@a", tid));
    }

    [Fact]
    public void InstitutionMembersAreSearchedApprovedEditedAndDeleted()
    {
        string i1 = "i" + Uid(), i2 = "i" + Uid();
        // Both institutions register as type 1, the type the userType=1 pages below show.
        Institution(i1); Institution(i2);
        int id1 = Id("select YX_ID from YX_OrganInfo where YX_UserName=@a", i1), id2 = Id("select YX_ID from YX_OrganInfo where YX_UserName=@a", i2);
        var b = AdminTests.LogIn(site);
        b.Get("/admin/WebFormOtherInsite.aspx?userType=1");
        b.Post(new() { ["ddlType"] = "YX_UserName", ["txtKey"] = i1, ["btnSearch"] = "搜索" });
        Assert.Contains(i1, b.Html); Assert.DoesNotContain(i2, b.Html);
        // The current flag is read first, so the check holds whether the member starts approved or
        // not.
        long flag = (long)S("select YX_Flag from YX_OrganInfo where YX_ID=@a", id1);
        Row(b, i1, "lbFlag");
        // lbFlag toggles the flag, so 0 becomes 1 and 1 becomes 0.
        Assert.Equal(1 - flag, S("select YX_Flag from YX_OrganInfo where YX_ID=@a", id1));
        b.Get("/admin/WebFormEditUserPd.aspx?clientId=" + id1 + "&userTypeId=1");
        // The password page's user-name box must be filled with this institution's name.
        Assert.Contains("value=\"" + i1 + "\"", Regex.Match(b.Html, "<input[^>]*name=\"txtusername\"[^>]*>").Value);
        b.Get("/admin/WebFormOtherInsite.aspx?userType=1");
        b.Post(new() { ["valuelist"] = id1 + "," + id2, ["Button1"] = "审核" });
        Assert.Equal(2L, site.Scalar("select count(*) from YX_OrganInfo where YX_Flag=1 and YX_ID in (" + id1 + "," + id2 + ")"));

        b.Get("/admin/WebFormEditMemInfo.aspx?clientId=" + id1 + "&userTypeId=1");
        // The logo is uploaded with its own button first, and the edit form is saved separately
        // afterwards.
        b.PostFile(new() { ["btnUpLoad"] = "上传" }, "fldImg", "logo.gif", Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAICRAEAOw=="));
        b.Post(new() { ["prov"] = "3", ["city"] = "5", ["txtTel"] = "020-11112222", ["btnUpdate"] = "修改" });
        // The saved logo path carries a numeric suffix and keeps the .gif extension of the
        // uploaded file.
        Assert.Matches("^020-11112222\\|3,5\\|/userfiles/image/Oteher/Logo/OtherLogo\\d+\\.gif$", S("select yx_interTel||'|'||yx_interArea||'|'||LogoUrl from YX_OrganInfo where YX_ID=@a", id1).ToString());
        b.Get("/admin/WebFormEditUserPd.aspx?clientId=" + id1 + "&userTypeId=1");
        // Only the new password is posted; type 3 login must then land in the institution area.
        b.Post(new() { ["txtPwd"] = "newpw888", ["UpdatePwd"] = "修改" });
        Assert.Contains("/User/Organization/", Members.LogIn(site, i1, 3, "newpw888").Url);

        b.Get("/admin/WebFormOtherInsite.aspx?userType=1");
        b.Post(new() { ["ddlType"] = "YX_UserName", ["txtKey"] = i2, ["btnSearch"] = "搜索" });
        // Searching first makes i2's row the only one, so Row clicks its delete link.
        Row(b, i2, "lbDel");
        Assert.Equal(0L, S("select count(*) from YX_OrganInfo where YX_ID=@a", id2));
    }

    [Fact]
    public void InstitutionMajorsCoursesNoticesAndStudentInfoAreModerated()
    {
        string i = "i" + Uid(), m1 = "专" + Uid(), m2 = "专" + Uid(), course = "课" + Uid(), notice = "训" + Uid();
        var org = Institution(i);
        int school = Id("select YX_ID from YX_OrganInfo where YX_UserName=@a", i);
        // Two majors are added so that the search and both delete paths each have a target.
        foreach (string m in new[] { m1, m2 })
        {
            org.Get("/User/Organization/AddProfessional.aspx");
            org.Post(new() { ["TextBox1"] = m, ["TextBox2"] = "课程设置", ["UpdatePwd"] = "添加" });
        }
        int z1 = Id("select YX_ID from YX_ZhuanYeManage where YX_ZhuanYeName=@a", m1), z2 = Id("select YX_ID from YX_ZhuanYeManage where YX_ZhuanYeName=@a", m2);
        org.Get("/User/Organization/Curricula.aspx");
        // The course is attached to major z1 through kckind, which ties it to that major's later
        // deletion.
        org.Post(new() { ["kckind"] = z1.ToString(), ["kcName"] = course, ["kcPrice"] = "100", ["kcDes"] = "入门", ["kcDate"] = "2026-12-01", ["UpdatePwd"] = "添加" });
        org.Get("/User/Organization/TrainingInfo.aspx");
        org.Post(new() { ["title"] = notice, ["FCKeditor1"] = "培训内容", ["sxdate"] = "2026-12-20", ["addBtn"] = "发布" });
        org.Get("/User/Organization/StudentInfo.aspx");
        // The student info is stored in YX_SchoolInfo under this school's ID, where the admin edit
        // below looks it up.
        org.Post(new() { ["FCKeditor1"] = "学员" + i, ["Button1"] = "添加" });

        var b = AdminTests.LogIn(site);
        b.Get("/admin/ZYManage.aspx?type=1");
        Assert.Contains(m1, b.Html); Assert.Contains(m2, b.Html);
        b.Post(new() { ["ddlType"] = "YX_ZhuanYeName", ["txtKey"] = m1, ["btnSearch"] = "搜索" });
        Assert.Contains(m1, b.Html); Assert.DoesNotContain(m2, b.Html);
        b.Get("/admin/ZYModi.aspx?yx_id=" + z1);
        b.Post(new() { ["TextBox1"] = m1 + "改", ["UpdatePwd"] = "修改" });
        // The rename keeps the major's owning school, so YX_ShoolID still equals the institution's
        // ID.
        Assert.Equal(m1 + "改|" + school, S("select YX_ZhuanYeName||'|'||YX_ShoolID from YX_ZhuanYeManage where YX_ID=@a", z1));

        b.Get("/admin/CurriculaManage.aspx?kindid=" + z1);
        Assert.Contains(course, b.Html);
        b.Get("/admin/ModiCurricula.aspx?newsId=" + Id("select YX_ID from YX_Curricula where YX_Name=@a", course));
        b.Post(new() { ["kcName"] = course + "改", ["UpdatePwd"] = "修改" });
        Assert.Equal(1L, S("select count(*) from YX_Curricula where YX_Name=@a", course + "改"));
        b.Get("/admin/ProfessionalAdmin.aspx?type=1");
        int tn = Id("select YX_ID from YX_TrainingInfo where YX_Title=@a", notice);
        Assert.Contains("ModiTrainInfo.aspx?newsId=" + tn + "\"", b.Html);
        // A browser that never logged in gets a page without the edit button, while the admin does
        // get it.
        Assert.DoesNotContain("addBtn", site.Browser().Get("/admin/ModiTrainInfo.aspx?newsId=" + tn));
        b.Get("/admin/ModiTrainInfo.aspx?newsId=" + tn);
        b.Post(new() { ["title"] = notice + "改", ["addBtn"] = "修改" });
        Assert.Equal(notice + "改", S("select YX_Title from YX_TrainingInfo where YX_ID=@a", tn));
        b.Get("/admin/AdminStudentInfo.aspx?type=1");
        Assert.Contains("学员" + i, b.Html);

        // Institution jobs and training courses: nothing in the site writes them, so they are put in directly.
        site.Scalar("insert into YX_Job(YX_CompanyID, YX_JobName, YX_Type, YX_AddTime, YX_Kind, YX_Address, YX_Schoolage, YX_Language, YX_LanguageNL) values(@a, @b, 1, '2026-12-01', '全职', '1,2', '本科', '中文', '一般')",
            ("@a", school), ("@b", "岗" + i));
        // The training starts with status 0, which only an admin request may change.
        site.Scalar("insert into YX_Training(YX_Curricula, yx_userId, yx_status, YX_addtime, yx_Price) values(@b, @a, 0, '2026-12-01', 120)", ("@a", school), ("@b", "训练" + i));
        b.Get("/admin/InterJobManager.aspx?type=1");
        // Takes the href of the first 修改 link in the list.
        var edit = Regex.Match(b.Html, "href=\"([^\"]*)\">修改<").Groups[1].Value;
        // The href is HTML-decoded and resolved against the current page URL, and only its path
        // and query are requested.
        b.Get(new Uri(new Uri(b.Url), System.Net.WebUtility.HtmlDecode(edit)).PathAndQuery);
        Assert.Contains("value=\"岗" + i + "\"", b.Html);
        b.Get("/admin/CourseAdmin.aspx");
        // The approval link is the first Handler1.ashx link after the training's name cell, and it
        // is made absolute under /admin/.
        string approve = "/admin/" + System.Net.WebUtility.HtmlDecode(Regex.Match(b.Html, "训练" + i + "</td>.*?href=\"(Handler1\\.ashx[^\"]*)\"", RegexOptions.Singleline).Groups[1].Value);
        // The same approval link opened without a login leaves the status at 0.
        site.Browser().Get(approve);
        Assert.Equal(0L, S("select yx_status from YX_Training where YX_Curricula=@a", "训练" + i));
        // Opened by the admin, it sets the status to 1 and the row then reads 已审核.
        b.Get(approve);
        Assert.Equal(1L, S("select yx_status from YX_Training where YX_Curricula=@a", "训练" + i));
        Assert.Matches("(?s)训练" + i + "</td>.*?已审核", b.Html);
        int tr = Id("select yx_id from YX_Training where YX_Curricula=@a", "训练" + i);
        b.Get("/admin/CouseModify.aspx?yx_id=" + tr);
        b.Post(new() { ["FCKeditor5"] = "详细" + i, ["prov"] = "1", ["city"] = "2", ["Button2"] = "修改" });
        Assert.Equal("详细" + i, S("select yx_Details from YX_Training where yx_id=@a", tr));
        // Price and province were not in the posted edit, yet the price stays 120 and the province
        // is taken from prov.
        Assert.Equal(120m, Convert.ToDecimal(S("select yx_Price from YX_Training where yx_id=@a", tr)));
        Assert.Equal(1L, Convert.ToInt64(S("select ProveiceId from YX_Training where yx_id=@a", tr)));
        // The student-info row is looked up by the school's ID, and url names the page to return
        // to.
        b.Get("/admin/AdminStudentInfoEdit.aspx?YX_ID=" + Id("select YX_ID from YX_SchoolInfo where yx_schoolId=@a", school) + "&url=AdminStudentInfo.aspx");
        b.Post(new() { ["txtStudentInfo"] = "学员" + i + "改", ["btnSubmit"] = "修改" });
        Assert.Equal("学员" + i + "改", S("select yx_studentInfo from YX_SchoolInfo where yx_schoolId=@a", school));

        b.Get("/admin/ZYManage.aspx?type=1");
        // m2 is deleted by its row link and m1 by the batch button.
        Row(b, m2, "DELETE");
        b.Post(new() { ["valuelist"] = z1.ToString(), ["Button2"] = "删除所选" });
        Assert.Equal(0L, site.Scalar("select count(*) from YX_ZhuanYeManage where YX_ID in (" + z1 + "," + z2 + ")"));
        // Deleting m1 also removed the course attached to it.
        Assert.Equal(0L, S("select count(*) from YX_Curricula where YX_Kind=@a", z1));
    }

    [Fact]
    public void InstitutionResumesAreSearchedEditedAndDeleted()
    {
        string r1 = "简" + Uid(), r2 = "简" + Uid();
        var org = Institution("i" + Uid());
        foreach (string r in new[] { r1, r2 })
        {
            org.Get("/User/Organization/JianLiZhong.aspx");
            org.Post(Resume(r));
        }
        int j1 = Id("select YX_ID from YX_Jianli where YX_MingCheng=@a", r1), j2 = Id("select YX_ID from YX_Jianli where YX_MingCheng=@a", r2);
        var b = AdminTests.LogIn(site);
        b.Get("/admin/EmploymentMangent.aspx?type=1");
        Assert.Contains(r1, b.Html); Assert.Contains(r2, b.Html);
        // The list sits in a user control, so each field name carries the EmploymentMangment1$
        // prefix.
        b.Post(new() { ["EmploymentMangment1$ddlType"] = "YX_MingCheng", ["EmploymentMangment1$txtKey"] = r1, ["EmploymentMangment1$btnSearch"] = "搜索" });
        Assert.Contains(r1, b.Html); Assert.DoesNotContain(r2, b.Html);
        b.Get("/admin/EditEmployProfile.aspx?YX_ID=" + j1);
        b.Post(new() { ["TextBox1"] = "王" + r1, ["Button1"] = "保存" });
        Assert.Equal("王" + r1, S("select YX_Name from YX_Jianli where YX_ID=@a", j1));
        b.Get("/admin/EmploymentMangent.aspx?type=1");
        // r2 is deleted by its row link and r1 by the prefixed batch button, after which neither
        // resume exists.
        Row(b, r2, "DELETE");
        Assert.Equal(0L, S("select count(*) from YX_Jianli where YX_ID=@a", j2));
        // The batch fields need the same user-control prefix as the search fields.
        b.Post(new() { ["EmploymentMangment1$valuelist"] = j1.ToString(), ["EmploymentMangment1$Button2"] = "删除所选" });
        Assert.Equal(0L, S("select count(*) from YX_Jianli where YX_ID=@a", j1));
    }
}
