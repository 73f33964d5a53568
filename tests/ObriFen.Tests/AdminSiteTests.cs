/*
 * Drives the site-administration pages: administrators and their roles, own-password change and
 * login log, site configuration and meta rows, backup and table initialisation, regions, trades,
 * links, notices and picture news. The helpers find the real posted names of controls that may sit
 * inside user controls or master pages, and fill forms by control ID. Click posts a button with
 * its shown value, RowCommand fires a row's post-back link with its event argument, and
 * ScriptTarget reads the page a script redirect points to. Each change is checked in the database
 * or in the generated files.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ObriFen.Tests;

/// <summary>Admin jobs #51-#58: administrators and roles, configuration, database, regions, trades, links, notices, picture news.</summary>
[Collection("site")]
public class AdminSiteTests(Site site)
{
    /// <summary>
    /// First eight hex characters of a new GUID, keeping names unique across tests that share one
    /// site.
    /// </summary>
    static string Uid() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>The posted name of the control whose ID ends the name (controls inside user controls and master pages).</summary>
    static string N(Browser b, string id)
    {
        // Matches a name attribute that is either the ID itself or ends in $ plus the ID, so
        // container prefixes such as ctl00$Main$ are found.
        var m = Regex.Match(b.Html, "name=\"((?:[^\"]*\\$)?" + Regex.Escape(id) + ")\"");
        // With no match the bare ID is returned, so fields with no rendered input, such as
        // valuelist, are still posted under their own name.
        return m.Success ? m.Groups[1].Value : id;
    }

    /// <summary>The name of the first input after the text whose tag contains attr (e.g. value="x").</summary>
    static string InputAfter(Browser b, string text, string attr = "")
    {
        // Looks only at the markup after the first occurrence of text; if text is absent IndexOf
        // gives -1 and the slice throws, which fails the test.
        string tag = Regex.Match(b.Html[b.Html.IndexOf(text)..], "<input[^>]*" + attr + "[^>]*>").Value;
        return Regex.Match(tag, "name=\"([^\"]*)\"").Groups[1].Value;
    }

    /// <summary>The name of the text box showing the value.</summary>
    static string BoxWith(Browser b, string value) =>
        Regex.Match(Regex.Match(b.Html, "<input[^>]*value=\"" + Regex.Escape(value) + "\"[^>]*>").Value, "name=\"([^\"]*)\"").Groups[1].Value;

    /// <summary>Presses a button: the form's fields, the given ones (by control ID) and the button's name=value.</summary>
    static string Click(Browser b, string button, Dictionary<string, string> fields = null)
    {
        // Each given field's control ID is turned into its posted name before sending.
        var posted = (fields ?? new()).ToDictionary(kv => N(b, kv.Key), kv => kv.Value);
        // The button's value is read from the page, so its label never has to be hard-coded.
        posted[N(b, button)] = ButtonValue(b, button);
        return b.Post(posted);
    }

    /// <summary>
    /// Returns an empty string when the button has no input tag or no value on the page.
    /// </summary>
    static string ButtonValue(Browser b, string button) =>
        Regex.Match(Regex.Match(b.Html, "<input[^>]*name=\"" + Regex.Escape(N(b, button)) + "\"[^>]*>").Value, "value=\"([^\"]*)\"").Groups[1].Value;

    /// <summary>Follows the link with the given text in the table row holding rowText (GridView commands post back).</summary>
    static string RowCommand(Browser b, string rowText, string linkText, Dictionary<string, string> fields = null)
    {
        // First table row containing rowText; First throws if there is none.
        string row = Regex.Matches(b.Html, "<tr.*?</tr>", RegexOptions.Singleline).First(r => r.Value.Contains(rowText)).Value;
        // Accepts raw or &#39;-encoded quotes and takes the target and argument of a __doPostBack
        // call whose link text is linkText.
        var m = Regex.Match(row, "__doPostBack\\((?:'|&#39;)([^'&]+)(?:'|&#39;),\\s*(?:'|&#39;)([^'&]*)(?:'|&#39;)\\)[^>]*>" + linkText + "<");
        Assert.True(m.Success, "no " + linkText + " in " + row);
        fields ??= new();
        // GridView commands carry their row command in __EVENTARGUMENT, which must be posted along
        // with the target.
        fields["__EVENTARGUMENT"] = m.Groups[2].Value;
        return b.Post(fields, m.Groups[1].Value);
    }

    /// <summary>
    /// Picks the first location.href='...' in the response, the page a script redirect points to
    /// after a save.
    /// </summary>
    static string ScriptTarget(Browser b) => Regex.Match(b.Html, "location.href='([^']*)'").Groups[1].Value;

    static Browser LogInAs(Site site, string user, string pwd)
    {
        var b = site.Browser();
        // The check-code image is fetched first, so b.CheckCode() has a code for this session.
        b.Get("/admin/tools/checkcode.aspx");
        b.Get("/admin/Default.aspx");
        // An image submit button sends click coordinates as name.x and name.y, which the page
        // takes as the login press.
        b.Post(new() { ["userloginname"] = user, ["userloginpwd"] = pwd, ["txtCheckCode"] = b.CheckCode(), ["login.x"] = "5", ["login.y"] = "5" });
        return b;
    }

    /// <summary>Adds an administrator on Admin_Add.aspx and ticks its roles (codes of SqlHelper.RoleList) on roleList.aspx.</summary>
    long AddAdmin(Browser b, string name, string pwd, params string[] roles)
    {
        b.Get("/admin/Admin_Add.aspx");
        // Real name is 实名 plus the user name, which the edit test later checks against.
        Click(b, "adminAdd", new() { ["adminName"] = name, ["adminRealName"] = "实名" + name, ["adminPassword"] = pwd, ["adminPasswordAgain"] = pwd });
        // The new ID is read back by user name, then used to open the role page for that admin.
        long id = (long)site.Scalar("select ID from Velvilix_admin where username=@n", ("@n", name));
        b.Get($"/admin/roleList.aspx?uid={id}&uname={name}");
        // Each role code is a checkbox value; BoxWith finds the input holding that value and posts
        // its name with the code, which ticks it.
        Click(b, "modiBtn", roles.ToDictionary(r => BoxWith(b, r), r => r));
        return id;
    }

    [Fact]
    public void AdministratorIsAddedEditedAndHeldToItsRoles()
    {
        var b = AdminTests.LogIn(site);
        string name = "a" + Uid();
        b.Get("/admin/Admin_Add.aspx");
        // The name check callback answers ending in |no for an existing name and |ok for a free
        // one.
        Assert.EndsWith("|no", b.Post(new() { ["__CALLBACKID"] = "AddAdministrator1", ["__CALLBACKPARAM"] = "admin" }));
        b.Get("/admin/Admin_Add.aspx");
        Assert.EndsWith("|ok", b.Post(new() { ["__CALLBACKID"] = "AddAdministrator1", ["__CALLBACKPARAM"] = name }));
        long id = AddAdmin(b, name, "pw1", "|116|");
        // The saved role list keeps a trailing comma, so one role reads |116|,.
        Assert.Equal("|116|,", site.Scalar("select roleList from Velvilix_admin where ID=" + id));
        b.Get("/admin/Admin_Add.aspx");
        Assert.Contains(">" + name + "<", b.Html);
        Assert.Contains(">admin<", b.Html);

        // The edit form reached under the /ObriFen prefix is filled with the admin's name.
        b.Get("/ObriFen/admin/modifyAdmin.aspx?client_user_id=" + id);
        Assert.Contains("value=\"" + name + "\"", b.Html);
        b.Get("/admin/Admin_Modify.aspx?client_user_id=" + id);
        // The password and its repeat differ, so nothing is saved and the real name is unchanged.
        Click(b, "adminAdd", new() { ["adminRealName"] = "新名字", ["adminPassword"] = "pw2", ["adminPasswordAgain"] = "pw3" });
        Assert.Equal("实名" + name, site.Scalar("select realName from Velvilix_admin where ID=" + id));
        // With matching passwords the save goes through and the script sends the browser back to
        // Admin_Add.aspx.
        Click(b, "adminAdd", new() { ["adminRealName"] = "新名字", ["adminPassword"] = "pw2", ["adminPasswordAgain"] = "pw2" });
        Assert.Equal("Admin_Add.aspx", ScriptTarget(b));
        Assert.Equal("新名字", site.Scalar("select realName from Velvilix_admin where ID=" + id));

        // Logging in as the new admin shows what role |116| allows: the notice page opens while
        // the link page sends it to Error.html.
        var other = LogInAs(site, name, "pw2");
        other.Get("/admin/Notice_Manage.aspx");
        Assert.Contains("添加公告", other.Html);
        other.Get("/admin/Link.aspx");
        Assert.EndsWith("/Admin/Error.html", other.Url);
    }

    [Fact]
    public void AdministratorChangesOwnPasswordAndLoginLogIsDeleted()
    {
        var b = AdminTests.LogIn(site);
        string name = "p" + Uid();
        AddAdmin(b, name, "old1", "|122|");
        var own = LogInAs(site, name, "old1");
        own.Get("/admin/adminChangePwd.aspx");
        // A wrong old password is rejected with a message, and the correct one then changes it.
        Click(own, "submit", new() { ["OldPwd"] = "wrong", ["NewPwd"] = "new1", ["NewPwdValidate"] = "new1" });
        Assert.Contains("原始密码错误!", own.Html);
        Click(own, "submit", new() { ["OldPwd"] = "old1", ["NewPwd"] = "new1", ["NewPwdValidate"] = "new1" });
        Assert.Contains("密码修改成功!", own.Html);
        // The old password now fails and leaves the browser on the login page, while the new one
        // reaches index.aspx.
        Assert.EndsWith("/admin/Default.aspx", LogInAs(site, name, "old1").Url);
        Assert.EndsWith("/admin/index.aspx", LogInAs(site, name, "new1").Url);

        b.Get("/admin/LoginLog.aspx");
        // Each login attempt above left a log row, the refused one included, so three rows name
        // this admin.
        var ids = Regex.Matches(b.Html, "<tr>.*?value=\"(\\d+)\".*?<td>" + name + "</td>").Select(m => m.Groups[1].Value).ToList();
        Assert.Equal(3, ids.Count);
        // Deleting one row by query string leaves two, which the batch delete then removes.
        b.Get("/admin/LoginLog.aspx?ID=" + ids[0]);
        Assert.Equal(2L, site.Scalar("select count(*) from Velvilix_loginLog where userName=@n", ("@n", name)));
        Click(b, "delBtn", new() { ["valuelist"] = string.Join(",", ids.Skip(1)) });
        Assert.Equal(0L, site.Scalar("select count(*) from Velvilix_loginLog where userName=@n", ("@n", name)));
    }

    [Fact]
    public void SiteConfigurationIsSavedAndMetaRowsAreKept()
    {
        var b = AdminTests.LogIn(site);
        string manager = "站长" + Uid(), meta1 = "m1" + Uid(), meta2 = "m2" + Uid();
        b.Get("/ObriFen/admin/system_Config.aspx");
        // Only the manager name is changed; the other form fields are posted back as they stand,
        // so the site name keeps its value.
        Click(b, "btnSaveInfo", new() { ["WebAdminName"] = manager });
        Assert.Contains("修改成功", b.Html);
        Assert.Equal(manager, site.Scalar("select managerName from Velvilix_config"));
        Assert.Equal("人才网", site.Scalar("select webName from Velvilix_config"));

        // Two meta rows are added so one can be edited and the other deleted.
        Click(b, "btnMetaAdd", new() { ["txtMetaName"] = meta1 });
        Click(b, "btnMetaAdd", new() { ["txtMetaName"] = meta2 });
        Assert.Contains(meta1, b.Html);
        Assert.Contains(meta2, b.Html);
        // The first input after meta2's text is that row's tag-name box, set here to author.
        Click(b, "btnSaveInfo", new() { [InputAfter(b, meta2)] = "author" });
        Assert.Equal("author", site.Scalar("select YX_TagName from YX_Meta where YX_Name=@n", ("@n", meta2)));
        // The delete button of meta1's row is posted directly by its name.
        b.Post(new() { [InputAfter(b, meta1, "value=\"删除\"")] = "删除" });
        Assert.Equal(0L, site.Scalar("select count(*) from YX_Meta where YX_Name=@n", ("@n", meta1)));
        // A fresh load must still show the saved manager name and meta tag.
        b.Get("/ObriFen/admin/system_Config.aspx");
        Assert.Contains(manager, b.Html);
        Assert.Contains("value=\"author\"", b.Html);
    }

    [Fact]
    public void DatabaseIsBackedUpAndChosenTablesAreInitialised()
    {
        var b = AdminTests.LogIn(site);
        string file = "bak" + Uid(), path = Path.Combine(site.SiteDir, "App_Data", file + ".bak");
        b.Get("/admin/BackUpDB.aspx");
        // Backs up under the given name into App_Data, where the file must exist and not be empty.
        Click(b, "Button2", new() { ["txtBackFileName"] = file });
        Assert.Contains(file + ".bak", b.Html);
        Assert.True(new FileInfo(path).Length > 0);
        // A second backup under the same name is refused and the page shows a message with an
        // image.
        Click(b, "Button2", new() { ["txtBackFileName"] = file });
        Assert.Contains("该备份文件已经存在", b.Html);
        Assert.Contains("src='Image/fileBak.jpg'", b.Html);
        // The image is served as a JPEG, whose data carries the JFIF marker.
        Assert.Contains("JFIF", site.Browser().Get("/admin/Image/fileBak.jpg"));
        b.Get("/admin/BackUpDB.aspx");
        // The backup row's delete command removes the file from disk.
        RowCommand(b, file + ".bak", "删除");
        Assert.Contains("删除成功", b.Html);
        Assert.False(File.Exists(path));

        b.Get("/admin/InitializationDB.aspx");
        Assert.Contains("初始化系统数据表", b.Html);
        // Only the tables named in valuelist are initialised: notices are emptied, provinces are
        // left as they were, and the admin can still log in.
        Click(b, "Button1", new() { ["valuelist"] = "link,notice,admin" });
        Assert.Contains("初始化数据完成", b.Html);
        Assert.Equal(0L, site.Scalar("select count(*) from YX_Notice"));
        Assert.EndsWith("/admin/index.aspx", AdminTests.LogIn(site).Url);
        Assert.NotEqual(0L, site.Scalar("select count(*) from YX_Provice"));

        // The environment page reports the client's user agent; the header is cleared before the
        // second value so only one is sent.
        b.Headers.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/131.0.0.0 Safari/537.36");
        Assert.Contains("Chrome/131.0.0.0", b.Get("/admin/EnvironmentDetect.aspx"));
        b.Headers.UserAgent.Clear();
        b.Headers.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64; rv:128.0) Gecko/20100101 Firefox/128.0");
        Assert.Contains("Linux x86_64", b.Get("/admin/EnvironmentDetect.aspx"));
        // The component check reports that the named component is missing.
        Click(b, "checkBtn", new() { ["other"] = "Scripting.FileSystemObject" });
        Assert.Contains("Scripting.FileSystemObject 组件不存在", b.Html);
    }

    [Fact]
    public void AllTablesAreInitialisedOnAFreshSite()
    {
        // A separate site is created and disposed after the test, so emptying every table cannot
        // affect the shared one.
        using var fresh = new Site();
        var b = AdminTests.LogIn(fresh);
        b.Get("/admin/InitializationDB.aspx");
        // Initialising everything empties provinces and configuration and leaves only the admin
        // account, which can still log in.
        Click(b, "Initialization");
        Assert.Equal(0L, fresh.Scalar("select count(*) from YX_Provice"));
        Assert.Equal(0L, fresh.Scalar("select count(*) from Velvilix_config"));
        Assert.Equal("admin", fresh.Scalar("select group_concat(username) from Velvilix_admin"));
        Assert.EndsWith("/admin/index.aspx", AdminTests.LogIn(fresh).Url);
    }

    [Fact]
    public void ProvincesAndCitiesAreManagedAndAreaJsIsGenerated()
    {
        var b = AdminTests.LogIn(site);
        string prov = "省" + Uid(), city1 = "市一" + Uid(), city2 = "市二" + Uid();
        b.Get("/admin/Area_Manage.aspx");
        // After adding the province, the script sends the browser back to Area_Manage.aspx.
        Click(b, "btnAdd", new() { ["txtProviceName"] = prov });
        Assert.Equal("Area_Manage.aspx", ScriptTarget(b));
        string id = site.Scalar("select ProviceId from YX_Provice where ProviceName=@n", ("@n", prov)).ToString();
        foreach (var city in new[] { city1, city2 })
        {
            b.Get("/admin/Area_Manage.aspx");
            // Each city is added under the new province, picked by its ID in DropDownList1.
            Click(b, "btnCityName", new() { ["DropDownList1"] = id, ["txtCityName"] = city });
        }
        b.Get("/admin/Area_Manage.aspx");
        // Edit puts the row into edit mode; the row is then found by its 更新 link and the box still
        // showing the old name.
        RowCommand(b, prov, "编辑");
        RowCommand(b, "更新", "更新", new() { [BoxWith(b, prov)] = prov + "改" });
        Assert.Contains(prov + "改", b.Html);

        b.Get("/admin/CityManage.aspx?provid=" + id);
        Assert.Contains(city1, b.Html);
        Assert.Contains(city2, b.Html);
        RowCommand(b, city1, "编辑");
        RowCommand(b, "更新", "更新", new() { [BoxWith(b, city1)] = city1 + "改" });
        // Deleting city2 from the same page must leave only the renamed city1.
        RowCommand(b, city2, "删除");
        Assert.Contains(city1 + "改", b.Html);
        Assert.DoesNotContain(city2, b.Html);

        b.Get("/admin/Area_Manage.aspx");
        // Generates Area.js, which must contain the renamed province and city as quoted strings.
        Click(b, "Button1");
        Assert.Contains("Js生成成功", b.Html);
        string js = File.ReadAllText(Path.Combine(site.SiteDir, "arearJs", "Area.js"));
        Assert.Contains("\"" + prov + "改\"", js);
        Assert.Contains("\"" + city1 + "改\"", js);
        b.Get("/admin/Area_Manage.aspx");
        // Deleting the province also removes its cities.
        RowCommand(b, prov + "改", "删除");
        Assert.Equal(0L, site.Scalar("select count(*) from YX_Provice where ProviceId=" + id));
        Assert.Equal(0L, site.Scalar("select count(*) from YX_City where ProviceId=" + id));
    }

    [Fact]
    public void TradeClassesAreManagedAndTradeClassJsIsGenerated()
    {
        var b = AdminTests.LogIn(site);
        string t1 = "行业一" + Uid(), t2 = "行业二" + Uid();
        long before = (long)site.Scalar("select count(*) from YX_TradeClass");
        b.Get("/admin/Trade_Class_Add.aspx");
        // An empty trade name adds no row, so the count stays as before.
        Click(b, "addBtn", new() { ["tradeName"] = "" });
        Assert.Equal(before, site.Scalar("select count(*) from YX_TradeClass"));
        foreach (var t in new[] { t1, t2 })
        {
            b.Get("/admin/Trade_Class_Add.aspx");
            Click(b, "addBtn", new() { ["tradeName"] = t });
        }
        b.Get("/admin/Trade_Info.aspx");
        Assert.Contains(t1, b.Html);
        Assert.Contains(t2, b.Html);
        RowCommand(b, t1, "编辑");
        RowCommand(b, "更新", "更新", new() { [BoxWith(b, t1)] = t1 + "改" });
        RowCommand(b, t2, "删除");
        Assert.Contains(t1 + "改", b.Html);
        Assert.DoesNotContain(t2, b.Html);

        // Trade class 1 comes with secondary trades, among them 软件工程师 and 网页设计.
        b.Get("/admin/Trade_Info_Sec.aspx?Trade_ClassId=1");
        Assert.Contains("软件工程师", b.Html);
        Assert.Contains("网页设计", b.Html);
        // A seeded name is renamed and then renamed back, so the generated TradeClass.js and other
        // tests still find 网页设计.
        foreach (var (from, to) in new[] { ("网页设计", "网页美工"), ("网页美工", "网页设计") })
        {
            RowCommand(b, from, "编辑");
            RowCommand(b, "更新", "更新", new() { [BoxWith(b, from)] = to });
            Assert.Equal(1L, site.Scalar("select count(*) from YX_TradeClass_Sec where Class_Name=@n", ("@n", to)));
        }

        b.Get("/admin/Trade_Info.aspx");
        // Generating TradeClass.js must write the renamed trade and the restored secondary name.
        Click(b, "Button1");
        Assert.Contains("Js生成成功", b.Html);
        string js = File.ReadAllText(Path.Combine(site.SiteDir, "arearJs", "TradeClass.js"));
        Assert.Contains("\"" + t1 + "改\"", js);
        Assert.Contains("\"网页设计\"", js);
    }

    [Fact]
    public void FriendLinksAreAddedListedEditedAndDeleted()
    {
        var b = AdminTests.LogIn(site);
        string l1 = "链接一" + Uid(), l2 = "链接二" + Uid();
        b.Get("/admin/Link_Add.aspx");
        // A link with an empty site name is not added.
        Click(b, "add_btn", new() { ["webname_text"] = "", ["url_text"] = "http://" + l1 });
        Assert.Equal(0L, site.Scalar("select count(*) from YX_Link where YX_Http=@u", ("@u", "http://" + l1)));
        foreach (var l in new[] { l1, l2 })
        {
            b.Get("/admin/Link_Add.aspx");
            Click(b, "add_btn", new() { ["webname_text"] = l, ["url_text"] = "http://" + l, ["webman_text"] = "站长", ["order_text"] = "3" });
            Assert.Equal("Link.aspx", ScriptTarget(b));
        }
        b.Get("/admin/Link.aspx");
        Assert.Contains(l1, b.Html);
        Assert.Contains(l2, b.Html);
        string id1 = site.Scalar("select YX_LinkID from YX_Link where YX_WebName=@n", ("@n", l1)).ToString();
        string id2 = site.Scalar("select YX_LinkID from YX_Link where YX_WebName=@n", ("@n", l2)).ToString();
        b.Get("/admin/Link_Modify.aspx?id=" + id1);
        Assert.Contains("http://" + l1, b.Html);
        // Ticking linktype_cb sets the link's YX_Type to 1.
        Click(b, "modi_btn", new() { ["webname_text"] = l1 + "改", ["linktype_cb"] = "on" });
        Assert.Equal(1L, site.Scalar("select YX_Type from YX_Link where YX_LinkID=" + id1));
        // Deletes the second link through the query-string action and shows the list afterwards.
        b.Get($"/admin/Link.aspx?delid={id2}&action=del");
        Assert.Contains(l1 + "改", b.Html);
        Assert.DoesNotContain(l2, b.Html);
    }

    [Fact]
    public void NoticesAreAddedListedEditedAndDeleted()
    {
        var b = AdminTests.LogIn(site);
        string n1 = "公告一" + Uid(), n2 = "公告二" + Uid();
        foreach (var n in new[] { n1, n2 })
        {
            b.Get("/admin/Notice_Add.aspx");
            Click(b, "addBtn", new() { ["title"] = n, ["FCKeditor1"] = "<p>内容" + n + "</p>" });
            Assert.Equal("Notice_Manage.aspx", ScriptTarget(b));
        }
        b.Get("/admin/Notice_Manage.aspx");
        Assert.Contains(n1, b.Html);
        Assert.Contains(n2, b.Html);
        string id1 = site.Scalar("select YX_ID from YX_Notice where YX_Title=@n", ("@n", n1)).ToString();
        string id2 = site.Scalar("select YX_ID from YX_Notice where YX_Title=@n", ("@n", n2)).ToString();
        b.Get("/admin/Notice_Modi.aspx?noticId=" + id1);
        Assert.Contains("内容" + n1, b.Html);
        Click(b, "addBtn", new() { ["title"] = n1 + "改" });
        Assert.Equal(n1 + "改", site.Scalar("select YX_Title from YX_Notice where YX_ID=" + id1));
        b.Get($"/admin/Notice_Manage.aspx?noticeId={id2}&action=del");
        Assert.Contains(n1 + "改", b.Html);
        Assert.DoesNotContain(n2, b.Html);
        // Twenty newer notices push the edited one off the first page of the list, and the test
        // expects it on page 2.
        for (int i = 0; i < 20; i++)
        {
            b.Get("/admin/Notice_Add.aspx");
            Click(b, "addBtn", new() { ["title"] = "公告" + i, ["FCKeditor1"] = "内容" });
        }
        Assert.DoesNotContain(n1 + "改", b.Get("/admin/Notice_Manage.aspx"));
        Assert.Contains(n1 + "改", b.Get("/admin/Notice_Manage.aspx?page=2"));
    }

    [Fact]
    public void PictureNewsIsAddedWithPictureListedEditedAndDeleted()
    {
        var b = AdminTests.LogIn(site);
        string s1 = "图片一" + Uid(), s2 = "图片二" + Uid();
        b.Get("/admin/ScollAdd.aspx");
        // The picture is posted as a file upload with the button's shown value; a save redirects
        // to ScollManage.aspx.
        b.PostFile(new() { ["title"] = s1, ["FCKeditor1"] = "新闻" + s1, ["Button1"] = ButtonValue(b, "Button1") }, "FileUpload1", "a.png", Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="));
        Assert.Equal("ScollManage.aspx", ScriptTarget(b));
        // Picture news are stored as news of type 10, with the saved picture's relative path held
        // in YX_KeyWord.
        string pic = (string)site.Scalar("select YX_KeyWord from YX_News where YX_Title=@n and YX_TypeId=10", ("@n", s1));
        Assert.Matches("^ArtUploadPic/Art\\d+\\.png$", pic);
        Assert.True(File.Exists(Path.Combine(site.SiteDir, pic)));
        b.Get("/admin/ScollAdd.aspx");
        // The second item reuses the first picture's path through picPath instead of uploading
        // again.
        Click(b, "Button1", new() { ["title"] = s2, ["FCKeditor1"] = "新闻" + s2, ["picPath"] = pic });
        b.Get("/admin/ScollManage.aspx");
        Assert.Contains(s1, b.Html);
        Assert.Contains(s2, b.Html);
        string id1 = site.Scalar("select YX_ID from YX_News where YX_Title=@n", ("@n", s1)).ToString();
        string id2 = site.Scalar("select YX_ID from YX_News where YX_Title=@n", ("@n", s2)).ToString();
        b.Get("/admin/ScollModi.aspx?id=" + id1);
        Assert.Contains(pic, b.Html);
        Click(b, "Button1", new() { ["title"] = s1 + "改" });
        Assert.Equal(s1 + "改", site.Scalar("select YX_Title from YX_News where YX_ID=" + id1));
        // Deletes the second item through the query-string action; the list then shows only the
        // renamed first one.
        b.Get($"/admin/ScollManage.aspx?id={id2}&action=del");
        Assert.Contains(s1 + "改", b.Html);
        Assert.DoesNotContain(s2, b.Html);
    }
}
