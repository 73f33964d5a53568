/*
 * Exercises the CMS part of the admin through the same Browser. Forms are posted either by full
 * control names (ctl00$Content$… inside master pages) or by plain IDs, and results are checked
 * through Scalar, through files under the site folder and through public pages fetched by an
 * anonymous browser. Helpers add information channels and article classes and return their IDs
 * from the database; later steps use these IDs in query strings. Target pulls GridView postback
 * names out of a row, Follow calls .ashx handlers from a page, and PostTo posts preview forms with
 * the browser's cookies. Requests from browsers without a login change nothing.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ObriFen.Tests;

/// <summary>Admin CMS: channels, information channels and their pages, channel templates, article classes,
/// articles, template programmes and contents, custom labels, dynamic pages, CSS styles, template and label files.</summary>
[Collection("site")]
public class CmsTests(Site site)
{
    /// <summary>
    /// Same eight-hex-digit suffix as in the admin tests, keeping names unique per run.
    /// </summary>
    static string Uid() => Guid.NewGuid().ToString("N")[..8];
    /// <summary>
    /// Converts a scalar result to int for comparison with IDs.
    /// </summary>
    static int Int(object o) => Convert.ToInt32(o);
    object Scalar(string sql, object a, object b = null) => site.Scalar(sql, ("@a", a), ("@b", b ?? ""));

    /// <summary>The postback target of the control whose ID ends with id, in the table row holding rowText.</summary>
    static string Target(Browser b, string rowText, string id) => Regex.Match(b.Html, "<tr((?!</tr>).)*?" + Regex.Escape(rowText)
        + "((?!</tr>).)*?__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;", RegexOptions.Singleline).Groups[3].Value;

    /// <summary>Follows a link with the current page as Referer (the .ashx handlers redirect back to it).</summary>
    static void Follow(Browser b, string href) => b.Get(new Uri(new Uri(b.Url), href).ToString());

    /// <summary>Posts a plain form to another page, as the preview forms do.</summary>
    static string PostTo(Browser b, string path, Dictionary<string, string> form)
    {
        // A separate client shares the browser's cookie container, so the admin session goes with
        // the post. The path is resolved against the current page.
        using var c = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        // Blocks on .Result and returns the response body whatever its status code.
        return c.PostAsync(new Uri(new Uri(b.Url), path), new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
    }

    int AddInfoChannel(Browser b, string name, string dir, string type = "0")
    {
        b.Get("/admin/InforChannel/ChannelAnd.aspx");
        // The posted names carry the ctl00$Content$ prefix of the master page. type 1 is used in
        // these tests for single-page channels.
        b.Post(new() { ["ctl00$Content$txtName"] = name, ["ctl00$Content$txtFolder"] = dir, ["ctl00$Content$rblType"] = type, ["ctl00$Content$submit"] = "提交" });
        // Returns the newest channel with that folder. When a duplicate folder was refused, this
        // is the earlier channel's ID; for an empty folder, it is the newest channel without one.
        return Int(Scalar("select max(YX_ID) from YX_InforChannel where YX_DirName=@a", dir));
    }

    int AddClass(Browser b, int channel, string name, int parent = 0)
    {
        b.Get("/admin/Channel_Class_Add.aspx?channelID=" + channel);
        // Parent 0 adds a top-level class.
        b.Post(new() { ["ClassName_Text"] = name, ["ClassDes_Text"] = "说明", ["ParentID_List"] = parent.ToString(), ["ClassAddBtn"] = "添加" });
        // The class is looked up by name within the channel, so names need only be unique per
        // channel.
        return Int(Scalar("select Class_ID from Class where Class_Name=@a and Channel_ID=@b", name, channel));
    }

    [Fact]
    public void CmsChannelIsAddedFromTemplatesCheckedEditedAndDeleted()
    {
        var b = AdminTests.LogIn(site);
        string name = "频道" + Uid(), dir = "c" + Uid();
        b.Get("/admin/Add_Channel.aspx");
        // A __Page callback checks the channel name: an unused one is answered with ok.
        Assert.EndsWith("ok", b.Post(new() { ["__CALLBACKID"] = "__Page", ["__CALLBACKPARAM"] = name }));
        // CheckChannelDir answers 1 for a folder that is still free.
        b.Get("/admin/CheckChannelDir.ashx?Dir=" + dir);
        Assert.Equal("1", b.Html);
        b.Get("/admin/Add_Channel.aspx");
        b.Post(new() { ["channelName"] = name, ["channelShortName"] = "pd", ["chnDir"] = dir, ["chndefTep"] = "/Template/Default/index.htm",
            ["chnlstTep"] = "/Template/Default/list.htm", ["chncntTep"] = "/Template/Default/content.htm", ["channelNote"] = "说明", ["chnAdd"] = "添加" });
        Assert.Contains("添加成功", b.Html);
        // The three chosen templates are copied into the new folder under their own file names.
        Assert.Equal(new[] { "content.htm", "index.htm", "list.htm" }, Directory.GetFiles(Path.Combine(site.SiteDir, dir)).Select(Path.GetFileName).Order());
        b.Get("/admin/Add_Channel.aspx");
        // An external channel is added with a link URL instead of templates.
        b.Post(new() { ["channelName"] = name + "外", ["chnDir"] = dir + "w", ["chnInOut"] = "out", ["linkUrl"] = "http://example.org/", ["chnAdd"] = "添加" });

        b.Get("/admin/Add_Channel.aspx");
        // Once used, the name is answered with no and the folder with 0.
        Assert.EndsWith("no", b.Post(new() { ["__CALLBACKID"] = "__Page", ["__CALLBACKPARAM"] = name }));
        b.Get("/admin/CheckChannelDir.ashx?Dir=" + dir);
        Assert.Equal("0", b.Html);

        b.Get("/admin/Channel_List.aspx");
        Assert.Contains("内容页模板/Template/Default/content.htm", b.Html);
        Assert.Contains("外部链接地址:http://example.org/", b.Html);
        Assert.Contains("href=\"" + site.BaseUrl + "/" + dir + "\"", b.Html);
        Assert.Contains("<title>", site.Browser().Get(site.BaseUrl + "/" + dir));
        int id = Int(Scalar("select ID from Velvilix_channel where channelName=@a", name));
        b.Get("/admin/Edit_Channel.aspx?channelID=" + id);
        // isOpen is posted as null, and the stored flag becomes 0.
        b.Post(new() { ["isOpen"] = null, ["channelNote"] = "新说明", ["chnEdit"] = "修改" });
        Assert.Contains("修改成功", b.Html);
        Assert.Equal(0, Int(Scalar("select isOpen from Velvilix_channel where ID=@a", id)));
        b.Get("/admin/Channel_List.aspx");
        // Target finds the postback name of the del link in the channel's row. Posting it deletes
        // the channel.
        b.Post(new(), Target(b, ">" + name + "<", "del"));
        Assert.Contains("操作成功", b.Html);
        Assert.Equal(0L, Scalar("select count(*) from Velvilix_channel where ID=@a", id));
    }

    [Fact]
    public void InformationChannelGetsItsFolderIsSwitchedAndDeletedWithItsContent()
    {
        var b = AdminTests.LogIn(site);
        string name = "信息" + Uid(), dir = "i" + Uid();
        int id = AddInfoChannel(b, name, dir);
        Assert.Contains("添加频道成功", b.Html);
        AddInfoChannel(b, name + "单页", "i" + Uid(), "1");
        // Reusing a folder name is refused, so only one channel holds that folder.
        AddInfoChannel(b, "重复" + name, dir);
        Assert.Contains("文件夹名称已经存在", b.Html);
        Assert.Equal(1L, Scalar("select count(*) from YX_InforChannel where YX_DirName=@a", dir));
        Assert.Equal(new[] { "Index.aspx", "Onepage.aspx", "info.aspx", "list.aspx" }, Directory.GetFiles(Path.Combine(site.SiteDir, dir)).Select(Path.GetFileName).Order(StringComparer.Ordinal));
        AddClass(b, id, "类别");
        b.Get("/admin/ModiArticle.aspx?channelID=" + id);
        // Saving a body gives the channel an article row, so the delete can be checked to remove
        // it.
        b.Post(new() { ["FCKeditor1"] = "<p>单页</p>", ["addArtBtn"] = "保存" });

        b.Get("/admin/InforChannel/ChannelManage.aspx");
        Assert.Contains(">" + name + "单页<", b.Html);
        // lbUse in the channel's row switches it, leaving IsUse at 0.
        b.Post(new(), Target(b, ">" + name + "<", "lbUse"));
        Assert.Contains("设置成功", b.Html);
        Assert.Equal(0, Int(Scalar("select IsUse from YX_InforChannel where YX_ID=@a", id)));
        b.Get("/admin/InforChannel/ChannelManage.aspx");
        // Deleting the channel removes its folder, its classes and its articles.
        b.Post(new(), Target(b, ">" + name + "<", "lbDel"));
        Assert.Contains("删除成功", b.Html);
        Assert.False(Directory.Exists(Path.Combine(site.SiteDir, dir)));
        Assert.Equal(0L, Scalar("select count(*) from Class where Channel_ID=@a", id));
        Assert.Equal(0L, Scalar("select count(*) from Velvilix_Article where channelID=@a", id));
        // A channel with an empty folder name is deleted, and the site root's web.config is still
        // there afterwards.
        AddInfoChannel(b, "无目录" + name, "");
        b.Get("/admin/InforChannel/ChannelManage.aspx");
        b.Post(new(), Target(b, ">无目录" + name + "<", "lbDel"));
        Assert.Contains("删除成功", b.Html);
        Assert.True(File.Exists(Path.Combine(site.SiteDir, "web.config")));
    }

    [Fact]
    public void ChannelTemplateInUseIsWhatTheChannelPagesShow()
    {
        var b = AdminTests.LogIn(site);
        string dir = "t" + Uid(), one = "甲" + Uid(), two = "乙" + Uid();
        int ch = AddInfoChannel(b, "模板" + dir, dir, "1");
        // Adds two type-4 templates and one type-2 list template that carries an article loop.
        // ddlType selects the kind.
        foreach (var (type, text) in new[] { ("4", one), ("4", two + " [$WebName$]"), ("2", "列表" + one + "<!--$[*Article*]{5}<li>[title]</li>$-->") })
        {
            b.Get("/admin/InforChannel/CTAdd.aspx");
            b.Post(new() { ["ctl00$Content$ddlChannelName"] = ch.ToString(), ["ctl00$Content$ddlType"] = type, ["ctl00$Content$txtContent"] = "<p>" + text + "</p>", ["ctl00$Content$submit"] = "提交" });
            Assert.Contains("添加频道模板成功", b.Html);
        }
        int t1 = Int(Scalar("select YX_ID from YX_ChannelTemplates where Content=@a", "<p>" + one + "</p>"));
        int t2 = Int(Scalar("select YX_ID from YX_ChannelTemplates where Content like @a", "%" + two + "%"));
        b.Get("/admin/InforChannel/ChannelTemplates.aspx?id=" + ch);
        // Using t2 puts it on Index.aspx with [$WebName$] replaced by the site name 人才网. The list
        // page does not show the type-4 text.
        b.Post(new(), Target(b, ">" + t2 + "<", "lbUse"));
        Assert.Contains("设置成功", b.Html);
        Assert.Contains(two + " 人才网", site.Browser().Get("/" + dir + "/Index.aspx"));
        Assert.DoesNotContain(one, site.Browser().Get("/" + dir + "/list.aspx"));

        b.Get("/admin/InforChannel/CTAdd.aspx?id=" + t2);
        // Posting to CTAdd.aspx with an id edits that template, and Onepage.aspx shows the new
        // text.
        b.Post(new() { ["ctl00$Content$txtContent"] = "<p>" + two + "改</p>", ["ctl00$Content$submit"] = "提交" });
        Assert.Contains("修改频道模板成功", b.Html);
        Assert.Contains(two + "改", site.Browser().Get("/" + dir + "/Onepage.aspx"));
        b.Get("/admin/InforChannel/ChannelTemplates.aspx?id=" + ch);
        // Using t1 instead replaces t2 on the index page.
        b.Post(new(), Target(b, ">" + t1 + "<", "lbUse"));
        string page = site.Browser().Get("/" + dir + "/Index.aspx");
        Assert.Contains(one, page);
        Assert.DoesNotContain(two, page);
        b.Get("/admin/InforChannel/ChannelTemplates.aspx?id=" + ch);
        // With the list template in use, the loop comment renders to nothing in this new channel,
        // leaving <p>列表…</p> intact.
        b.Post(new(), Target(b, ">" + Int(Scalar("select YX_ID from YX_ChannelTemplates where Content like @a", "<p>列表" + one + "%")) + "<", "lbUse"));
        Assert.Contains("<p>列表" + one + "</p>", site.Browser().Get("/" + dir + "/list.aspx"));
    }

    [Fact]
    public void ArticleClassesAreAddedRenamedMovedDraggedAndDeleted()
    {
        var b = AdminTests.LogIn(site);
        string dir = "k" + Uid();
        int ch = AddInfoChannel(b, "类别" + dir, dir);
        // 丙类 is added as a child of 甲类.
        int a = AddClass(b, ch, "甲类"), bb = AddClass(b, ch, "乙类"), c = AddClass(b, ch, "丙类", a);
        Assert.Contains("添加类别成功", b.Html);
        b.Get("/admin/Channel_Class_Manage.aspx?channelID=" + ch);
        // Children are listed right after their parent, so 丙类 comes between 甲类 and 乙类.
        Assert.Matches("(?s)甲类.*丙类.*乙类", b.Html);

        b.Get("/admin/Channel_Class_Modify.aspx?Class_ID=" + bb);
        b.Post(new() { ["Class_Name"] = "乙类改", ["modiBtn"] = "修改" });
        Assert.Contains("修改成功", b.Html);
        b.Get($"/admin/Channel_Class_Change.aspx?Class_ID={c}&channelID={ch}");
        // changeBtn is an image button, posted by its coordinates. The change makes 乙类 the parent
        // of 丙类.
        b.Post(new() { ["ClassList"] = bb.ToString(), ["changeBtn.x"] = "1", ["changeBtn.y"] = "1" });
        Assert.Contains("转换成功", b.Html);
        Assert.Equal(bb, Int(Scalar("select Parent_ID from Class where Class_ID=@a", c)));
        // Moving 乙类 under its own child is answered with 2, and the check further down shows 丙类
        // still under 乙类.
        b.Get($"/admin/dragClassUpdate.ashx?Class_ID={bb}&Parent_ID={c}&Channel_ID={ch}");
        Assert.Equal("2", b.Html);
        b.Get("/admin/test.aspx?channelID=" + ch);
        // test.aspx becomes the Referer, so the delete handler returns there with its message. 乙类
        // still has a child and is kept.
        Follow(b, $"Channel_Class_Del.ashx?Class_ID={bb}&action=del");
        Assert.Contains("该分类下有子分类", b.Html);

        var visitor = site.Browser();
        // The anonymous browser's move is answered with 0, and its delete leaves 甲类 in place.
        Assert.Equal("0", visitor.Get($"/admin/dragClassUpdate.ashx?Class_ID={c}&Parent_ID=0&Channel_ID={ch}"));
        visitor.Get($"/admin/Channel_Class_Del.ashx?Class_ID={a}&action=del");
        Assert.Equal(bb, Int(Scalar("select Parent_ID from Class where Class_ID=@a", c)));
        Assert.Equal(1L, Scalar("select count(*) from Class where Class_ID=@a", a));
        // Moving 丙类 to the top is answered with 1, leaving 乙类 without children, so it can then be
        // deleted.
        b.Get($"/admin/dragClassUpdate.ashx?Class_ID={c}&Parent_ID=0&Channel_ID={ch}");
        Assert.Equal("1", b.Html);
        b.Get("/admin/test.aspx?channelID=" + ch);
        Follow(b, $"Channel_Class_Del.ashx?Class_ID={bb}&action=del");
        Assert.DoesNotContain("乙类改", b.Html);
        b.Get("/admin/Class_Active_Option.ashx?channelId=" + ch);
        // Options come back as name|ID pairs joined by commas, with the top-level entry first and
        // ┝ before each class.
        Assert.Equal($"→顶级类别|0,┝甲类|{a},┝丙类|{c}", b.Html);
    }

    [Fact]
    public void ArticlesAreAddedWithPictureEditedPinnedApprovedAndDeleted()
    {
        var b = AdminTests.LogIn(site);
        string dir = "a" + Uid(), t1 = "标题" + Uid(), t2 = "标题" + Uid();
        int ch = AddInfoChannel(b, "文章" + dir, dir), cls = AddClass(b, ch, "要闻");
        // One form is reused for the variants below by changing single entries.
        var art = new Dictionary<string, string> { ["classId_droplistVal"] = cls.ToString(), ["title_text"] = t1, ["artDes_text"] = "简介",
            ["artKeyword_text"] = "关键字", ["FCKeditor1"] = "<p>正文</p>", ["isPic_text"] = "on", ["addArtBtn"] = "提交" };
        b.Get($"/admin/Add_Article.aspx?channelID={ch}&Class_ID={cls}");
        // With isPic_text on and a file, the stored picPath is a path relative to the site folder.
        b.PostFile(art, "FileUpload1", "a.png", [0x89, 0x50, 0x4E, 0x47]);
        Assert.Contains("添加文章成功", b.Html);
        Assert.True(File.Exists(Path.Combine(site.SiteDir, (string)Scalar("select picPath from Velvilix_Article where title=@a", t1))));
        art["title_text"] = t2;
        b.Get($"/admin/Add_Article.aspx?channelID={ch}");
        b.Post(art);
        // isPic on without a file is refused, and nothing is stored.
        Assert.Contains("尚未选择所要上传的图片", b.Html);
        Assert.Equal(0L, Scalar("select count(*) from Velvilix_Article where title=@a", t2));
        // null drops the picture flag, so this post is stored. The next post, with empty content,
        // is refused, which leaves 2 articles.
        art["isPic_text"] = null;
        b.Get($"/admin/Add_Article.aspx?channelID={ch}");
        b.Post(art);
        art["FCKeditor1"] = "";
        b.Get($"/admin/Add_Article.aspx?channelID={ch}");
        b.Post(art);
        Assert.Contains("请输入文章内容", b.Html);
        Assert.Equal(2L, Scalar("select count(*) from Velvilix_Article where channelID=@a", ch));

        int id1 = Int(Scalar("select articleID from Velvilix_Article where title=@a", t1)), id2 = Int(Scalar("select articleID from Velvilix_Article where title=@a", t2));
        b.Get("/admin/Article_Manage.aspx?channelID=" + ch);
        Assert.Contains(t2, b.Html);
        // Each action sets one flag, and the three flags sum to 1+1+1 = 3. Follow keeps the
        // manager page as the Referer.
        foreach (var type in new[] { "onTop", "TJ", "pass" }) Follow(b, $"Article_Action.ashx?articleId={id1}&action=1&typeId={type}");
        Assert.Contains("取消审核", b.Html);
        Assert.Equal(3, Int(Scalar("select onTop+elite+stateNow from Velvilix_Article where articleID=@a", id1)));
        b.Get($"/admin/Article_Modify.aspx?articleId={id1}&channelID={ch}&Class_ID={cls}");
        // No FCKeditor1 field is posted, so the body stays as first saved.
        b.Post(new() { ["classId_droplistVal"] = cls.ToString(), ["title_text"] = t1 + "改", ["modiArtBtn"] = "提交" });
        Assert.Contains("修改文章成功", b.Html);
        Assert.Equal("<p>正文</p>", Scalar("select content from Velvilix_Article where title=@a", t1 + "改"));
        // An anonymous delete leaves the article in place.
        site.Browser().Get($"/admin/Article_Action.ashx?articleId={id2}&actionDel=del");
        Assert.Equal(1L, Scalar("select count(*) from Velvilix_Article where articleID=@a", id2));
        b.Get("/admin/Article_Manage.aspx?channelID=" + ch);
        Follow(b, $"Article_Action.ashx?articleId={id2}&actionDel=del");
        Assert.DoesNotContain(t2, b.Html);
        Assert.Contains(t1 + "改", b.Html);

        int one = AddInfoChannel(b, "单页" + dir, dir + "p", "1");
        foreach (var text in new[] { "<p>初稿</p>", "<p>定稿</p>" })
        {
            b.Get("/admin/ModiArticle.aspx?channelID=" + one);
            // Saving the single-page body twice keeps one row with classID 0, holding the later
            // text.
            b.Post(new() { ["FCKeditor1"] = text, ["addArtBtn"] = "保存" });
            Assert.Contains("修改成功", b.Html);
        }
        Assert.Equal("<p>定稿</p>", Scalar("select group_concat(content) from Velvilix_Article where channelID=@a and classID=0", one));
    }

    [Fact]
    public void TemplateProgrammesAndContentsDriveThePublicHeader()
    {
        var b = AdminTests.LogIn(site);
        string p = "方案" + Uid(), head = "页头" + Uid();
        b.Get("/admin/Templates/Mo_Add.aspx");
        // An empty programme name stores nothing.
        b.Post(new() { ["ProgrammeName"] = "", ["ProgrammeDes"] = p, ["addBtn"] = "添加" });
        Assert.Equal(0L, Scalar("select count(*) from YX_TemplateProgramme where TP_Des=@a", p));
        b.Post(new() { ["ProgrammeName"] = p, ["ProgrammeDes"] = "说明", ["addBtn"] = "添加" });
        Assert.Contains("添加模板方案成功", b.Html);
        int tp = Int(Scalar("select TP_ID from YX_TemplateProgramme where TP_Name=@a", p));
        b.Get("/admin/Templates/Mo_ModiNameDes.aspx?TPID=" + tp);
        b.Post(new() { ["ProgrammeName"] = p + "改", ["ModiBtn"] = "修改" });
        Assert.Contains("修改成功", b.Html);
        b.Get("/admin/Templates/Mo_Manage.aspx");
        // Copying appends 副本 to the name.
        b.Post(new(), Target(b, ">" + p + "改<", "copyBTN"));
        Assert.Contains(">" + p + "改副本<", b.Html);

        b.Get("/ValroRex/Web/admin/Templates/Mo_TemplateContent_Manage.aspx?TP_ID=1&Channel_ID=8&Type_ID=1");
        b.Post(new(), Target(b, ">网站头部<", "copyBTN"));
        Assert.Contains(">网站头部副本<", b.Html);
        // max Mo_ID picks the newest copy, in case earlier runs left others with this name.
        int mo = Int(Scalar("select max(Mo_ID) from YX_Templates where Mo_Name=@a", "网站头部副本"));
        b.Get("/ValroRex/Web/admin/Templates/Mo_TemplateContent_Modi.aspx?Mo_ID=" + mo);
        // Moves the copy into the new programme as its default, with a [$WebName$] label in the
        // content.
        b.Post(new() { ["MO_Name"] = "头部" + head, ["TP_List"] = tp.ToString(), ["templateContent"] = "<div>" + head + " [$WebName$]</div>", ["isDefault"] = "on", ["ModiBtn"] = "修改" });
        Assert.Contains("成功", b.Html);
        b.Get("/ValroRex/Web/admin/Templates/Mo_TemplateContent_Manage.aspx?TP_ID=" + tp + "&IsDefault=1");
        Assert.Contains(">头部" + head + "<", b.Html);
        try
        {
            // Switching the programme on makes the public header show the new content.
            b.Get($"/admin/Templates/Mo_Manage.aspx?TPID={tp}&action=on");
            Assert.Contains(head + " 人才网", site.Browser().Get("/HrSearch.aspx"));
        }
        finally { b.Get("/admin/Templates/Mo_Manage.aspx?TPID=1&action=on"); }
        Assert.DoesNotContain(head, site.Browser().Get("/HrSearch.aspx"));
        // The preview page renders posted template text and replaces [$WebName$].
        Assert.Equal("<b>人才网</b>", PostTo(b, "/admin/Templates/Mo_ViewTemplateContent.aspx", new() { ["ProgrammeContent"] = "<b>[$WebName$]</b>" }).Trim());
        // Deleting the programme also deletes its templates.
        b.Get($"/admin/Templates/Mo_Manage.aspx?TPID={tp}&delaction=del");
        Assert.DoesNotContain(p + "改<", b.Html);
        Assert.Equal(0L, Scalar("select count(*) from YX_Templates where Mo_Tp=@a", tp));
    }

    [Fact]
    public void CustomLabelsAndKindsAreManagedAndRenderInTemplates()
    {
        var b = AdminTests.LogIn(site);
        string kind = "类" + Uid(), l1 = "l" + Uid(), l2 = "l" + Uid();
        b.Get("/admin/Templates/CusLabelKind_Add.aspx");
        b.Post(new() { ["kindName"] = kind, ["saveBtn"] = "保存" });
        // A second kind with the same name is refused.
        b.Post(new() { ["kindName"] = kind, ["saveBtn"] = "保存" });
        Assert.Contains("该类别名称已经存在", b.Html);
        int k = Int(Scalar("select CusLabelKind_ID from YX_CusLabelKind where CusLabelKind_Name=@a", kind));
        b.Get("/admin/Templates/CusLabelKind_Add.aspx?id=" + k);
        b.Post(new() { ["kindName"] = kind + "改", ["saveBtn"] = "保存" });
        Assert.Equal(kind + "改", Scalar("select CusLabelKind_Name from YX_CusLabelKind where CusLabelKind_ID=@a", k));
        // l1 is posted twice, and the third post is refused as a duplicate name.
        foreach (var l in new[] { l1, l2, l1 })
        {
            b.Get("/admin/Templates/Mo_CustomLabel_Add.aspx");
            b.Post(new() { ["CusLabelName"] = l, ["CusLabelKind"] = k.ToString(), ["CusLabelDes"] = "说明", ["CusLabelContent"] = "内容" + l + "[$WebName$]", ["addBtn"] = "添加" });
        }
        Assert.Contains("名称已经存在", b.Html);
        b.Get("/admin/Templates/Mo_CusLabelManage.aspx?LabelKindID=" + k);
        // Label names are stored wrapped as {@YX_name}.
        Assert.Contains("{@YX_" + l1 + "}", b.Html);
        Assert.Contains("{@YX_" + l2 + "}", b.Html);
        int id1 = Int(Scalar("select CusLabel_ID from YX_CusLabels where CusLabel_Name=@a", "{@YX_" + l1 + "}"));
        // The view page renders the label content with [$WebName$] replaced.
        b.Get($"/admin/Templates/Mo_ViewCusLabel.aspx?LabelID={id1}&LabelName=x");
        Assert.Contains("内容" + l1 + "人才网", b.Html);

        b.Get("/admin/Templates/Mo_ModiCusLabel.aspx?LabelID=" + id1);
        b.Post(new() { ["CusLabelContent"] = "新" + l1, ["modiBtn"] = "修改" });
        Assert.Contains("用户自定义标签成功", b.Html);
        b.Post(new() { ["CusLabelContent"] = "预览[$WebName$]", ["viewBtn"] = "预览" });
        Assert.Contains("预览人才网", b.Html);
        // The template preview expands the label to its saved content.
        Assert.Contains("<i>新" + l1 + "</i>", PostTo(b, "/admin/Templates/Mo_ViewTemplateContent.aspx", new() { ["ProgrammeContent"] = "<i>{@YX_" + l1 + "}</i>" }));

        b.Get($"/admin/Templates/Mo_CusLabelManage.aspx?LabelID={id1}&action=del");
        Assert.DoesNotContain("{@YX_" + l1 + "}", b.Html);
        // Deleting the kind also deletes its labels.
        b.Get("/admin/Templates/CusLabelKind_Add.aspx?delid=" + k);
        Assert.Equal(0L, Scalar("select count(*) from YX_CusLabels where CusLabel_Kind=@a", k));
    }

    [Fact]
    public void DynamicPagesAreAddedEditedAndDeleted()
    {
        var b = AdminTests.LogIn(site);
        string n1 = "动态" + Uid(), n2 = "动态" + Uid();
        b.Get("/admin/Templates/Mo_Dynamic.aspx");
        // A dynamic page with no name is not stored.
        b.Post(new() { ["DynamicPageName"] = "", ["TemplateContent"] = "<p>" + n1 + "</p>", ["addBtn"] = "添加" });
        Assert.Equal(0L, Scalar("select count(*) from YX_DynamicPage where DynamicPage_Content=@a", "<p>" + n1 + "</p>"));
        foreach (var n in new[] { n1, n2 })
        {
            b.Get("/admin/Templates/Mo_Dynamic.aspx");
            b.Post(new() { ["DynamicPageName"] = n, ["DynamicPageText"] = "简介", ["TemplateContent"] = "<p>" + n + "</p>", ["addBtn"] = "添加" });
            Assert.Contains("添加动态页面成功", b.Html);
        }
        b.Get("/admin/Templates/Mo_Dynamic_Manage.aspx");
        Assert.Contains(">" + n1 + "<", b.Html);
        int id1 = Int(Scalar("select DynamicPage_ID from YX_DynamicPage where DynamicPage_Name=@a", n1));
        int id2 = Int(Scalar("select DynamicPage_ID from YX_DynamicPage where DynamicPage_Name=@a", n2));
        b.Get("/admin/Templates/Mo_Dynamic_Modi.aspx?dyID=" + id1);
        // The modify page posts its save under addBtn as well, here captioned 修改.
        b.Post(new() { ["DynamicPageName"] = n1 + "改", ["TemplateContent"] = "<p>新内容</p>", ["addBtn"] = "修改" });
        Assert.Contains("修改成功", b.Html);
        Assert.Equal("<p>新内容</p>", Scalar("select DynamicPage_Content from YX_DynamicPage where DynamicPage_ID=@a", id1));
        // A GET with dyID and delaction=del deletes the page and shows the list again.
        b.Get($"/admin/Templates/Mo_Dynamic_Manage.aspx?dyID={id2}&delaction=del");
        Assert.DoesNotContain(">" + n2 + "<", b.Html);
        Assert.Contains(">" + n1 + "改<", b.Html);
    }

    [Fact]
    public void CssStylesAreWrittenUnderSkinsCssEditedMadeDefaultAndDeleted()
    {
        var b = AdminTests.LogIn(site);
        string f1 = "s" + Uid(), f2 = "s" + Uid(), css = Path.Combine(site.SiteDir, "skins", "Css");
        // The third file name climbs out of the folder with ../, and that add is reported as
        // failed.
        foreach (var (f, content) in new[] { (f1, "body{color:blue}"), (f2, "p{margin:0}"), ("../" + f2, "a{}") })
        {
            b.Get("/ValroRex/Web/admin/Templates/Mo_Style_Add.aspx");
            b.Post(new() { ["cssName"] = "样式" + f, ["cssFileName"] = f, ["cssContent"] = content, ["addBtn"] = "提交" });
        }
        Assert.Contains("添加css样式失败", b.Html);
        Assert.Equal("body{color:blue}", File.ReadAllText(Path.Combine(css, f1 + ".css")));
        b.Get("/ValroRex/Web/admin/Templates/Mo_Style_Manage.aspx");
        Assert.Contains(f1 + ".css", b.Html);
        Assert.Contains(f2 + ".css", b.Html);
        int id = Int(Scalar("select Css_ID from YX_Css where Css_FileName=@a", f1));
        b.Get("/ValroRex/Web/admin/Templates/Mo_Style_Modi.aspx?Css_ID=" + id);
        // Modifying rewrites the file and sets the default flag to 1.
        b.Post(new() { ["cssContent"] = "body{color:red}", ["isDefault"] = "on", ["modiBtn"] = "提交" });
        Assert.Contains("修改css样式成功", b.Html);
        Assert.Equal("body{color:red}", File.ReadAllText(Path.Combine(css, f1 + ".css")));
        Assert.Equal(1, Int(Scalar("select Css_IsDefault from YX_Css where Css_ID=@a", id)));
        // The delete gets the file as Css/<name> and removes both the row and the file.
        b.Get($"/ValroRex/Web/admin/Templates/Mo_Style_Manage.aspx?Css_ID={id}&cssName=Css/{f1}&action=del");
        Assert.DoesNotContain(f1 + ".css", b.Html);
        Assert.False(File.Exists(Path.Combine(css, f1 + ".css")));
    }

    [Fact]
    public void TemplateAndLabelFilesAreBrowsedUploadedEditedAndDeleted()
    {
        var b = AdminTests.LogIn(site);
        string dir = "d" + Uid(), label = "l" + Uid() + ".htm", folder = Path.Combine(site.SiteDir, "Template", dir);
        b.Get("/admin/Template_Add.aspx");
        Assert.Contains("Default</a>", b.Html);
        // Names carry the TemplateManage1$ prefix of the user control.
        b.Post(new() { ["TemplateManage1$newFloderName"] = dir, ["TemplateManage1$Button1"] = "新建" });
        Assert.Contains(dir + "</a>", b.Html);
        // Creating a folder that already exists reports a failure.
        b.Post(new() { ["TemplateManage1$newFloderName"] = dir, ["TemplateManage1$Button1"] = "新建" });
        Assert.Contains("创建文件夹失败", b.Html);
        // dirPath opens the new folder, and both uploads land in it.
        b.Get("/admin/Template_Add.aspx?dirPath=" + dir);
        foreach (var f in new[] { "a.htm", "b.htm" }) b.PostFile(new() { ["TemplateManage1$Button2"] = "上传" }, "TemplateManage1$FileUpload1", f, "<p>file</p>"u8.ToArray());
        Assert.Contains("a.htm", b.Html);
        Assert.True(File.Exists(Path.Combine(folder, "b.htm")));

        // Follows the page's edit link for a.htm. The editor shows the file HTML-encoded.
        b.Get(Regex.Match(b.Html, "href='(/admin/EditTemplate.aspx[^']*a.htm)'").Groups[1].Value);
        Assert.Contains("&lt;p&gt;file&lt;/p&gt;", b.Html);
        b.Post(new() { ["FCKeditor1"] = "<p>edited</p>", ["SaveTemplate"] = "保存" });
        Assert.Equal("<p>edited</p>", File.ReadAllText(Path.Combine(folder, "a.htm")));
        // Restore discards the posted text and reloads the saved file.
        b.Post(new() { ["FCKeditor1"] = "<p>unsaved</p>", ["RestoreTemplate"] = "还原" });
        Assert.Contains("&lt;p&gt;edited&lt;/p&gt;", b.Html);
        b.Get("/admin/Template_Add.aspx?dirPath=" + dir);
        b.Post(new(), Target(b, "b.htm", "del"));
        Assert.Contains("删除成功", b.Html);
        Assert.False(File.Exists(Path.Combine(folder, "b.htm")));
        b.Get("/admin/Template_Add.aspx");
        // Deleting the folder from the root listing removes it from disk.
        b.Post(new(), Target(b, ">" + dir + "<", "del"));
        Assert.False(Directory.Exists(folder));

        b.Get("/admin/labelManager.aspx");
        // Label files are uploaded to Template/UserLabel and deleted from the same list.
        b.PostFile(new() { ["LabelManager1$Button2"] = "上传" }, "LabelManager1$FileUpload1", label, "<b>label</b>"u8.ToArray());
        Assert.Contains(label, b.Html);
        b.Post(new(), Target(b, label, "del"));
        Assert.False(File.Exists(Path.Combine(site.SiteDir, "Template", "UserLabel", label)));

        b.Get("/ObriFen/admin/selectrTemplate.aspx?dirPath=Default");
        // The link carries the template path URL-encoded, with %2f for each slash.
        b.Get(Regex.Match(b.Html, "href='([^']*TemplateName=Template%2fDefault%2findex.htm)'").Groups[1].Value);
        Assert.Contains("/admin/EditTemplate.aspx?TemplateName=", b.Url);
        Assert.Contains("FCKeditor1", b.Html);
        b.Get("/ObriFen/admin/selecttemplate1.aspx");
        Assert.Contains("selectrTemplate.aspx", b.Html);
        b.Get("/admin/Templates/usualLabel.aspx");
        Assert.Contains("[$WebName$]", b.Html);
    }
}
