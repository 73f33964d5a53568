// Stand-in for Microsoft SQL Server: command line. Serves TDS on 127.0.0.1 and loads T-SQL scripts as sqlcmd would.
//   SqlServer --data DIR [--load script.sql --db NAME] [--port N]
using System.Text;
using System.Text.RegularExpressions;
using SqlServerStub;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
string Opt(string n) { int i = Array.IndexOf(args, n); return i >= 0 && i + 1 < args.Length ? args[i + 1] : null; }
Db.Dir = Opt("--data") ?? "."; Directory.CreateDirectory(Db.Dir);
int rc = 0;
if (Opt("--load") is string file) rc = Load(file, Opt("--db") ?? "master");
if (Opt("--port") is string port) Conn.Serve(int.Parse(port));
else if (Opt("--load") == null) Console.Error.WriteLine("usage: SqlServer --data DIR [--load script.sql --db NAME] [--port N]");
return rc;

// runs each GO-separated batch of the script in a fresh database; reports errors like sqlcmd and goes on
static int Load(string file, string db)
{
    var s = new Session { Db = Db.Get(db, true) }; int errors = 0, line = 1;
    var batch = new StringBuilder(); int start = 1;
    var lines = File.ReadAllText(file).Split('\n').Append("GO");
    foreach (var l in lines)
    {
        if (Regex.IsMatch(l, @"^\s*GO\s*$", RegexOptions.IgnoreCase))
        {
            var text = batch.ToString(); batch.Clear();
            if (text.Trim() != "")
                lock (Db.Lock)
                    try { new Run(s, new Out(), 0).Block(new Parser(text).Batch()); }
                    catch (Exception x)
                    {
                        var e = x as SqlError ?? new SqlError(50000, x.Message); errors++;
                        Console.Error.WriteLine($"Msg {e.Number}, Level {e.Class}, State 1, {(e.Proc != null ? "Procedure " + e.Proc + ", " : "")}Line {start + Math.Max(e.Line, 1) - 1}\n{e.Message}");
                    }
            start = line + 1;
        }
        else batch.Append(l).Append('\n');
        line++;
    }
    s.Db.Sql("PRAGMA wal_checkpoint(TRUNCATE)");
    Console.WriteLine($"Loaded {file} into {db}: {errors} error(s).");
    return errors == 0 ? 0 : 1;
}
