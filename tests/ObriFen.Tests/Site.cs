/*
 * Starts the web site under test once for the whole "site" collection. The constructor copies the
 * web root to a temp folder and points its config and schema at free ports. It then runs run.sh
 * --fresh and waits until the site answers. Scalar and MailLog read the site's SQLite database and
 * mail log straight from DataDir. Browser keeps a cookie session and rebuilds WebForms postbacks
 * from the last page it loaded.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Xunit;

namespace ObriFen.Tests;

/// <summary>Starts the site once for all tests (run.sh with a fresh database on free ports, in a copy of the web root).</summary>
public sealed class Site : IDisposable
{
    /// <summary>
    /// Computed once per test run, by walking up from the test binaries to the folder that holds
    /// run.sh.
    /// </summary>
    public static readonly string Root = FindRoot();
    public readonly string SiteDir, DataDir, BaseUrl;
    readonly Process process;

    public Site()
    {
        // A new temp folder per Site, so each run starts from a clean copy of the web root and an
        // empty data folder.
        string tmp = Path.Combine(Path.GetTempPath(), "obrifen-test-" + Guid.NewGuid().ToString("N")[..8]);
        SiteDir = Path.Combine(tmp, "site");
        DataDir = Path.Combine(tmp, "data");
        Copy(Path.Combine(Root, "ObriFen.Web", "src"), SiteDir);
        // Adds a page that prints the session's captcha code. Browser.CheckCode reads it.
        File.WriteAllText(Path.Combine(SiteDir, "test-checkcode.aspx"), "<%@ Page Language=\"C#\" %><%= Session[\"CheckCode\"] %>");
        // Four free ports are found before startup: database, mail, web and FastCGI.
        int sql = FreePort(), mail = FreePort(), web = FreePort(), fcgi = FreePort();
        string config = File.ReadAllText(Path.Combine(SiteDir, "web.config"));
        // Only the copied web.config is rewritten. The default connection port and mail port are
        // swapped for the ones found above.
        File.WriteAllText(Path.Combine(SiteDir, "web.config"), config.Replace("127.0.0.1,14330", "127.0.0.1," + sql).Replace("\"2525\"", "\"" + mail + "\""));
        string schema = Path.Combine(SiteDir, "App_Data", "ObriFen.sql");
        // The schema's base URL is pointed at the web port, so absolute links the site builds from
        // it reach this instance.
        File.WriteAllText(schema, File.ReadAllText(schema).Replace("http://127.0.0.1:8080/", "http://127.0.0.1:" + web + "/"));
        var psi = new ProcessStartInfo("bash", "run.sh --fresh") { WorkingDirectory = Root, RedirectStandardOutput = true, RedirectStandardError = true };
        psi.Environment["SITE_DIR"] = SiteDir; psi.Environment["DATA_DIR"] = DataDir;
        psi.Environment["SQL_PORT"] = sql.ToString(); psi.Environment["MAIL_PORT"] = mail.ToString();
        psi.Environment["WEB_PORT"] = web.ToString(); psi.Environment["FCGI_PORT"] = fcgi.ToString();
        process = Process.Start(psi);
        // Output and error are drained asynchronously so the child's pipes cannot fill up and
        // stall it.
        process.OutputDataReceived += (s, e) => { }; process.ErrorDataReceived += (s, e) => { };
        process.BeginOutputReadLine(); process.BeginErrorReadLine();
        BaseUrl = "http://127.0.0.1:" + web;
        var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
        // Polls /error.aspx once a second for up to four minutes. A failed request is swallowed
        // only while time remains and the process is alive. Otherwise it propagates, and a non-OK
        // answer after the deadline or after exit throws.
        for (var until = DateTime.Now.AddMinutes(4); ; Thread.Sleep(1000))
        {
            try { if (client.GetAsync(BaseUrl + "/error.aspx").Result.StatusCode == HttpStatusCode.OK) break; }
            catch (Exception) when (DateTime.Now < until && !process.HasExited) { }
            if (DateTime.Now >= until || process.HasExited) throw new Exception("the site did not start");
        }
    }

    /// <summary>
    /// Each call gives a new browser with its own cookies, so sessions never mix.
    /// </summary>
    public Browser Browser() => new Browser(BaseUrl);

    /// <summary>One value from the site's database, read directly.</summary>
    public object Scalar(string sql, params (string, object)[] args)
    {
        // Opens a new connection per call to the database that run.sh created in DataDir. INTEGER
        // results come back as long, NULL as DBNull, and no row as null.
        using var conn = new SqliteConnection("Data Source=" + Path.Combine(DataDir, "ObriFen.db"));
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (n, v) in args) cmd.Parameters.AddWithValue(n, v);
        return cmd.ExecuteScalar();
    }

    /// <summary>
    /// Empty until the first mail is written.
    /// </summary>
    public string MailLog() => File.Exists(Path.Combine(DataDir, "mail.log")) ? File.ReadAllText(Path.Combine(DataDir, "mail.log")) : "";

    public void Dispose()
    {
        // Sends SIGTERM to the run.sh process and waits up to 15 s. Errors are ignored so that
        // disposal never throws.
        try { Process.Start("kill", "-TERM " + process.Id).WaitForExit(); process.WaitForExit(15000); } catch { }
    }

    static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "run.sh"))) dir = dir.Parent;
        return dir.FullName;
    }

    static int FreePort()
    {
        // Port 0 lets the OS pick a free port. The listener is stopped at once, and only the
        // number is kept.
        var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop(); return port;
    }

    /// <summary>
    /// Recursive copy. Files are copied without overwrite, which works because the target folder is
    /// new.
    /// </summary>
    static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
        foreach (var d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
    }
}

/// <summary>
/// xUnit creates one Site for every test class in the "site" collection and disposes it after the
/// last one.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

/// <summary>A browser session: cookies, GET, and WebForms postbacks that send the form's fields back.</summary>
public sealed class Browser
{
    readonly HttpClient client;
    /// <summary>
    /// Shared with the HttpClient handler, so cookies the site sets are sent on every later
    /// request.
    /// </summary>
    public readonly CookieContainer Cookies = new();
    /// <summary>
    /// Set by every Send: the body of the last response and the final address after redirects. Post
    /// builds its form from them.
    /// </summary>
    public string Html = "", Url = "";

    public Browser(string baseUrl)
    {
        client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies }) { BaseAddress = new Uri(baseUrl), Timeout = TimeSpan.FromSeconds(120) };
    }

    public System.Net.Http.Headers.HttpRequestHeaders Headers => client.DefaultRequestHeaders;

    public string Get(string path)
    {
        // The current Url is captured before Send replaces it. It is sent as Referer only when a
        // page has already been loaded.
        string referrer = Url;
        return Send(() =>
        {
            var request = new HttpRequestMessage(HttpMethod.Get, path);
            if (referrer != "") request.Headers.Referrer = new Uri(referrer);
            return request;
        });
    }

    /// <summary>Sends a request and reads the page. Under Mono 6.8 a page's Response.End thread abort now and then reaches a
    /// later request, which then fails with "Unable to reset abort" or ends as a blank .aspx page (a runtime fault, not the
    /// site's); like a user, the test reloads the page that failed, up to twice: after a redirect, the address it was sent to.</summary>
    string Send(Func<HttpRequestMessage> make)
    {
        // make is a factory because an HttpRequestMessage cannot be sent twice, so each retry
        // needs a new request.
        var r = client.SendAsync(make()).Result;
        string html = r.Content.ReadAsStringAsync().Result;
        for (int i = 0; i < 2 && (r.StatusCode == HttpStatusCode.InternalServerError && html.Contains("Unable to reset abort")
            || r.StatusCode == HttpStatusCode.OK && html == "" && r.RequestMessage.RequestUri.AbsolutePath.EndsWith(".aspx", StringComparison.OrdinalIgnoreCase)); i++)
        {
            var failed = r.RequestMessage;
            // A retried GET goes to the final address after redirects. A retried POST is rebuilt
            // with the same fields and target.
            var again = failed.Method == HttpMethod.Get ? new HttpRequestMessage(HttpMethod.Get, failed.RequestUri) : make();
            again.Headers.Referrer = failed.Headers.Referrer;
            r = client.SendAsync(again).Result;
            html = r.Content.ReadAsStringAsync().Result;
        }
        // r.RequestMessage is the last request after automatic redirects, so Url is where the
        // browser ended up.
        Url = r.RequestMessage.RequestUri.ToString();
        return Html = html;
    }

    /// <summary>The captcha code the site keeps in this browser's session, read from a page only the test site has (tests read no image);
    /// the current page and address stay as they were.</summary>
    public string CheckCode()
    {
        // Saves the page and address, because Get would replace them and a later Post must still
        // target the form.
        var (html, url) = (Html, Url);
        string code = Get("/test-checkcode.aspx");
        (Html, Url) = (html, url);
        return code;
    }

    /// <summary>
    /// Searches every cookie in the container, whatever its path. It returns null when the site set
    /// none.
    /// </summary>
    public string Cookie(string name) => Cookies.GetAllCookies().FirstOrDefault(c => c.Name == name)?.Value;

    /// <summary>Posts the page's form back: its fields as a browser would send them, changed by the given ones.</summary>
    public string Post(Dictionary<string, string> fields, string eventTarget = null)
    {
        // Starts from the fields the current page would submit. The caller must add the button to
        // press, because submit inputs are left out.
        var values = FormFields(Html);
        if (eventTarget != null) values["__EVENTTARGET"] = eventTarget;
        // Given fields override page fields. A null value removes the field from the post.
        foreach (var kv in fields) values[kv.Key] = kv.Value;
        string action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase).Groups[1].Value;
        // The form action is HTML-decoded (for example &amp;) and resolved against the current
        // address. With no action the current address is used.
        var target = new Uri(new Uri(Url), WebUtility.HtmlDecode(action));
        return Send(() => new HttpRequestMessage(HttpMethod.Post, target) { Content = new FormUrlEncodedContent(values.Where(kv => kv.Value != null)) });
    }

    /// <summary>Posts the form back as multipart/form-data with one file in the given file field.</summary>
    public string PostFile(Dictionary<string, string> fields, string fileField, string fileName, byte[] data, string eventTarget = null)
    {
        var values = FormFields(Html);
        if (eventTarget != null) values["__EVENTTARGET"] = eventTarget;
        foreach (var kv in fields) values[kv.Key] = kv.Value;
        string action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase).Groups[1].Value;
        var target = new Uri(new Uri(Url), WebUtility.HtmlDecode(action));
        return Send(() =>
        {
            var content = new MultipartFormDataContent();
            // Each remaining field becomes a string part, and the file goes in its own part under
            // fileField.
            foreach (var kv in values.Where(kv => kv.Value != null)) content.Add(new StringContent(kv.Value), kv.Key);
            content.Add(new ByteArrayContent(data), fileField, fileName);
            return new HttpRequestMessage(HttpMethod.Post, target) { Content = content };
        });
    }

    /// <summary>
    /// Reads the fields a browser would submit, from regex matches on inputs, textareas and
    /// selects. A later field with the same name overwrites an earlier one.
    /// </summary>
    public static Dictionary<string, string> FormFields(string html)
    {
        var d = new Dictionary<string, string>();
        string Attr(string tag, string a) { var m = Regex.Match(tag, "\\b" + a + "=\"([^\"]*)\"", RegexOptions.IgnoreCase); return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null; }
        foreach (Match m in Regex.Matches(html, "<input[^>]*>", RegexOptions.IgnoreCase))
        {
            string name = Attr(m.Value, "name"), type = (Attr(m.Value, "type") ?? "text").ToLower();
            // Inputs without a name, and submit, image, button and file inputs, are skipped.
            if (name == null || type is "submit" or "image" or "button" or "file") continue;
            // Checkboxes and radios count only when their tag contains "checked". One without a
            // value then posts "on", e.g. <input type="checkbox" name="a" checked> gives a=on.
            if (type is "checkbox" or "radio" && !Regex.IsMatch(m.Value, "checked", RegexOptions.IgnoreCase)) continue;
            d[name] = Attr(m.Value, "value") ?? (type is "checkbox" or "radio" ? "on" : "");
        }
        // The textarea body, HTML-decoded, is its value.
        foreach (Match m in Regex.Matches(html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            d[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(m.Groups[2].Value);
        foreach (Match m in Regex.Matches(html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
        {
            var opts = Regex.Matches(m.Groups[2].Value, "<option([^>]*)>", RegexOptions.IgnoreCase);
            // A select posts its first option marked selected, or else its first option. An option
            // without a value attribute posts "", and a select with no options is left out.
            var sel = opts.FirstOrDefault(o => o.Groups[1].Value.Contains("selected")) ?? opts.FirstOrDefault();
            if (sel != null) d[WebUtility.HtmlDecode(m.Groups[1].Value)] = Attr(sel.Value, "value") ?? "";
        }
        return d;
    }
}
