// Stand-in for Microsoft SQL Server: runs T-SQL batches, stored procedures and RPC calls on SQLite
// (statements translated to SQLite SQL; procedure bodies interpreted statement by statement).
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

// one database = one SQLite file; the declared SQL Server column types live in its CREATE TABLE text
class Db
{
    public static string Dir = "."; public static readonly object Lock = new();
    static readonly Dictionary<string, Db> open = new(StringComparer.OrdinalIgnoreCase);
    public readonly string Name; public readonly SqliteConnection C;
    public readonly Dictionary<string, List<(string N, string T)>> Tables = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> Identity = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, St> Procs = new(StringComparer.OrdinalIgnoreCase);

    public static Db Get(string name, bool fresh = false)
    {
        lock (Lock)
        {
            if (open.TryGetValue(name, out var d)) { if (!fresh) return d; d.C.Dispose(); }
            return open[name] = new Db(name, fresh);
        }
    }

    Db(string name, bool fresh)
    {
        Name = name; var file = Path.Combine(Dir, name + ".db");
        if (fresh) foreach (var f in new[] { "", "-wal", "-shm" }) File.Delete(file + f);
        C = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
        C.Open(); Fn.Register(this);
        // The sysobjects view lists only tables and views (xtype U or V) and stored procedures
        // (P). Its ids are SQLite rowids, with procedures offset by 100000. SQL Server's
        // sysobjects also lists other object types and uses its own object ids.
        Sql("PRAGMA journal_mode=WAL; PRAGMA synchronous=NORMAL;" +
            "CREATE TABLE IF NOT EXISTS __proc (name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT);" +
            "CREATE VIEW IF NOT EXISTS sysobjects AS SELECT name COLLATE NOCASE AS name, rowid AS id, " +
            "CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS xtype FROM sqlite_master WHERE type IN ('table','view') " +
            "AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' AND name <> 'sysobjects' " +
            "UNION ALL SELECT name, 100000 + rowid, 'P' FROM __proc");
        LoadSchema();
        using var cmd = C.CreateCommand(); cmd.CommandText = "SELECT body FROM __proc";
        using var r = cmd.ExecuteReader();
        while (r.Read()) { var st = new Parser(r.GetString(0)).Batch()[0]; Procs[st.Name] = st; }
    }

    public void Sql(string s) { using var c = C.CreateCommand(); c.CommandText = s; c.ExecuteNonQuery(); }

    // column names and declared types of every table and view; an identity column is declared INTEGER
    public void LoadSchema()
    {
        Tables.Clear(); Identity.Clear();
        using var c = C.CreateCommand();
        c.CommandText = "SELECT m.name, p.name, p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table','view') " +
            "AND m.name NOT LIKE 'sqlite%' AND m.name NOT LIKE '\\_\\_%' ESCAPE '\\' ORDER BY m.name, p.cid";
        using var r = c.ExecuteReader();
        while (r.Read())
        {
            string t = r.GetString(0), n = r.GetString(1), ty = r.GetString(2);
            if (!Tables.TryGetValue(t, out var l)) Tables[t] = l = new();
            l.Add((n, ty)); if (ty == "INTEGER") Identity[t] = n;
        }
    }

    public string ColType(string table, string col) =>
        table != null && Tables.TryGetValue(table, out var l) ? l.FirstOrDefault(c => c.N.Equals(col, StringComparison.OrdinalIgnoreCase)).T : null;
}

class Session { public Db Db; public bool NoCount; public object Identity; }

class V { public string T; public object Val; }

// translation of one T-SQL statement or expression into SQLite SQL with bound parameters
class Tr
{
    readonly Run r; public readonly StringBuilder B = new(); public readonly List<object> P = new();
    readonly List<List<Src>> scope = new();
    public Tr(Run run) { r = run; }
    Db D => r.S.Db;
    Tr A(string s) { B.Append(s); return this; }
    static string Q(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";
    void Par(object v) { P.Add(v); B.Append("@p").Append(P.Count - 1); }
    public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

    string Resolve(E c)
    {
        for (int i = scope.Count - 1; i >= 0; i--)
            foreach (var s in scope[i])
                if (s.Table != null && (c.T == null || c.T.Equals(s.Alias ?? s.Table, StringComparison.OrdinalIgnoreCase)) && D.ColType(s.Table, c.S) is string t)
                    return t;
        return null;
    }

    // declared type of an expression where it is known without running it
    public string TypeOf(E e) => e.K switch
    {
        "col" => Resolve(e),
        "var" => r.Var(e.S).T,
        "cast" => e.S,
        "fn" => e.S switch { "COUNT" or "DATEDIFF" or "LEN" or "CHARINDEX" => "int", "GETDATE" or "DATEADD" => "datetime", "MAX" or "MIN" or "SUM" => TypeOf(e.A[0]), _ => null },
        _ => null,
    };

    static bool IsDt(string t) => t != null && t.StartsWith("datetime");
    bool DtCol(E e) => e.K == "col" && IsDt(Resolve(e));
    // a value compared with or stored in a datetime column is converted as SQL Server would
    void Dt(E e) { if (e.K == "var" && IsDt(r.Var(e.S).T)) X(e); else { A("tsql_dt("); X(e); A(")"); } }

    // a value stored in a column is converted to the column's declared type, as SQL Server does
    void Conv(string t, E e)
    {
        if (t == null || t.Contains("char") || t.Contains("text") || e.K == "lit") X(e);
        else if (IsDt(t)) Dt(e);
        else { A("tsql_cast("); X(e); A(", " + Lit(t) + ")"); }
    }

    public void X(E e)
    {
        switch (e.K)
        {
            case "lit": A(e.S); break;
            case "str": A(Lit(e.S)); break;
            case "var": Par(r.Var(e.S).Val); break;
            case "glob": if (e.S != "@@IDENTITY") throw new SqlError(137, $"Must declare the scalar variable \"{e.S}\"."); Par(r.S.Identity); break;
            case "col": if (e.T != null) A(Q(e.T)).A("."); A(Q(e.S)); break;
            case "star": A("*"); break;
            case "not": A("(NOT "); X(e.A[0]); A(")"); break;
            case "un": A("(-"); X(e.A[0]); A(")"); break;
            case "bin":
                {
                    E l = e.A[0], rt = e.A[1]; string op = e.S switch { "!=" => "<>", "!<" => ">=", "!>" => "<=", _ => e.S };
                    if (op == "+") { A("tsql_add("); X(l); A(", "); X(rt); A(")"); break; }
                    bool cmp = op is "=" or "<>" or "<" or ">" or "<=" or ">=", dl = cmp && DtCol(l), dr = cmp && DtCol(rt);
                    A("(");
                    if (dr && !dl) Dt(l); else X(l);
                    A(" " + op + " ");
                    if (dl && !dr) Dt(rt); else X(rt);
                    if (cmp && !dl && !dr) A(" COLLATE NOCASE");
                    A(")");
                    break;
                }
            case "like": A("("); X(e.A[0]); A(e.Not ? " NOT LIKE " : " LIKE "); X(e.A[1]); A(")"); break;
            case "between":
                {
                    bool dt = DtCol(e.A[0]);
                    A("("); X(e.A[0]); A(e.Not ? " NOT BETWEEN " : " BETWEEN ");
                    if (dt) Dt(e.A[1]); else X(e.A[1]);
                    A(" AND ");
                    if (dt) Dt(e.A[2]); else X(e.A[2]);
                    A(")");
                    break;
                }
            case "in":
                A("("); X(e.A[0]); A(e.Not ? " NOT IN (" : " IN (");
                if (e.Q != null) Sel(e.Q); else for (int i = 1; i < e.A.Count; i++) { if (i > 1) A(", "); X(e.A[i]); }
                A("))"); break;
            case "isnull": A("("); X(e.A[0]); A(e.Not ? " IS NOT NULL)" : " IS NULL)"); break;
            case "exists": A("EXISTS ("); Sel(e.Q); A(")"); break;
            case "sub": A("("); Sel(e.Q); A(")"); break;
            case "case":
                A("CASE"); if (e.A[0] != null) { A(" "); X(e.A[0]); }
                int n = e.T != null ? e.A.Count - 1 : e.A.Count;
                for (int i = 1; i < n; i += 2) { A(" WHEN "); X(e.A[i]); A(" THEN "); X(e.A[i + 1]); }
                if (e.T != null) { A(" ELSE "); X(e.A[^1]); }
                A(" END"); break;
            case "cast": A("tsql_cast("); X(e.A[0]); A(", " + Lit(e.S) + ")"); break;
            case "fn":
                if (!FnMap.TryGetValue(e.S, out var f)) throw new SqlError(195, $"'{e.S}' is not a recognized built-in function name.");
                A(f + "("); if (e.Distinct) A("DISTINCT ");
                for (int i = 0; i < e.A.Count; i++) { if (i > 0) A(", "); X(e.A[i]); }
                A(")"); break;
        }
    }

    static readonly Dictionary<string, string> FnMap = new()
    {
        ["GETDATE"] = "getdate", ["LEN"] = "tsql_len", ["SUBSTRING"] = "substr", ["CHARINDEX"] = "tsql_charindex", ["LTRIM"] = "ltrim",
        ["RTRIM"] = "rtrim", ["DATEDIFF"] = "tsql_datediff", ["DATEADD"] = "tsql_dateadd",
        ["COUNT"] = "count", ["SUM"] = "sum", ["AVG"] = "avg", ["MIN"] = "min", ["MAX"] = "max",
    };

    public void Sel(Sel q)
    {
        scope.Add(q.From);
        A("SELECT "); if (q.Distinct) A("DISTINCT ");
        for (int i = 0; i < q.Items.Count; i++)
        {
            var it = q.Items[i]; if (i > 0) A(", ");
            if (it.Star != null) { A(it.Star == "" ? "*" : Q(it.Star) + ".*"); continue; }
            X(it.X);
            // SQL Server names a column as the query writes it; an expression without alias has no name
            var al = it.Alias ?? (it.Var != null ? null : it.X.K == "col" ? it.X.S : "");
            if (al != null) A(" AS " + Q(al));
        }
        for (int i = 0; i < q.From.Count; i++)
        {
            var s = q.From[i];
            A(i == 0 ? " FROM " : s.Join == "," ? ", " : " " + s.Join + " ");
            if (s.Sub != null) { A("("); Sel(s.Sub); A(")"); } else A(Q(s.Table));
            if (s.Alias != null) A(" AS " + Q(s.Alias));
            if (s.On != null) { A(" ON "); X(s.On); }
        }
        if (q.Where != null) { A(" WHERE "); X(q.Where); }
        for (int i = 0; i < q.Order.Count; i++) { A(i == 0 ? " ORDER BY " : ", "); X(q.Order[i].e); if (q.Order[i].desc) A(" DESC"); }
        if (q.Top != null) { A(" LIMIT "); X(q.Top); }
        scope.RemoveAt(scope.Count - 1);
    }

    public void Insert(St s)
    {
        string t = s.Name; var cols = D.Tables.TryGetValue(t, out var tc) ? tc : throw new SqlError(208, $"Invalid object name '{t}'.");
        // without a column list the values go to every column but the identity
        var names = s.Cols ?? cols.Where(c => !c.N.Equals(D.Identity.GetValueOrDefault(t))).Select(c => c.N).ToList();
        A("INSERT INTO " + Q(t) + " (" + string.Join(", ", names.Select(Q)) + ") ");
        if (s.Q != null) { Sel(s.Q); return; }
        A("VALUES ");
        for (int i = 0; i < s.Rows.Count; i++)
        {
            var row = s.Rows[i]; if (i > 0) A(", ");
            // Any mismatch between the row and the column list raises error 109 here. SQL Server
            // raises 109 only when there are fewer values than columns, and error 110 when there
            // are more.
            if (row.Count != names.Count) throw new SqlError(109, "There are more columns in the INSERT statement than values specified in the VALUES clause.");
            A("(");
            for (int j = 0; j < row.Count; j++) { if (j > 0) A(", "); Conv(D.ColType(t, names[j]), row[j]); }
            A(")");
        }
    }

    public void Update(St s)
    {
        scope.Add(new() { new Src { Table = s.Name } });
        A("UPDATE " + Q(s.Name) + " SET ");
        for (int i = 0; i < s.Sets.Count; i++)
        {
            if (i > 0) A(", ");
            A(Q(s.Sets[i].c) + " = "); Conv(D.ColType(s.Name, s.Sets[i].c), s.Sets[i].x);
        }
        if (s.X != null) { A(" WHERE "); X(s.X); }
    }

    public void Delete(St s)
    {
        scope.Add(new() { new Src { Table = s.Name } });
        A("DELETE FROM " + Q(s.Name)); if (s.X != null) { A(" WHERE "); X(s.X); }
    }

    // the SQL Server type name is kept as the SQLite declared type; text columns compare case-insensitively
    public void CreateTable(St s)
    {
        A("CREATE TABLE " + Q(s.Name) + " (");
        for (int i = 0; i < s.Defs.Count; i++)
        {
            var c = s.Defs[i]; if (i > 0) A(", ");
            A(Q(c.Name) + " ");
            if (c.Identity) { A("INTEGER PRIMARY KEY AUTOINCREMENT"); continue; }
            // A (max) type is stored as ntext, so the column's declared type reads ntext. SQL
            // Server keeps varchar(max) or nvarchar(max).
            var t = c.Type.EndsWith("(max)") ? "ntext" : c.Type; A(t);
            if (c.NotNull) A(" NOT NULL");
            if (c.Default != null) { A(" DEFAULT ("); X(c.Default); A(")"); }
            if (t.Contains("char") || t.Contains("text")) A(" COLLATE NOCASE");
        }
        A(")");
    }
}

// executes statements; Depth 0 is the client's batch, deeper levels are procedures and dynamic SQL
class Run
{
    public readonly Session S; public readonly Out O; public readonly int Depth; public int Ret; public string Rpc;
    public readonly Dictionary<string, V> Vars = new(StringComparer.OrdinalIgnoreCase);
    public Run(Session s, Out o, int depth) { S = s; O = o; Depth = depth; }
    Db D => S.Db;

    public V Var(string n) => Vars.TryGetValue(n, out var v) ? v : throw new SqlError(137, $"Must declare the scalar variable \"{n}\".");

    // returns true when a RETURN ended the block
    public bool Block(List<St> l) { foreach (var s in l) if (Do(s)) return true; return false; }

    SqliteCommand Cmd(Tr t)
    {
        var c = D.C.CreateCommand(); c.CommandText = t.B.ToString();
        for (int i = 0; i < t.P.Count; i++) c.Parameters.AddWithValue("@p" + i, t.P[i] ?? DBNull.Value);
        return c;
    }

    T Sq<T>(Func<T> f) { try { return f(); } catch (SqliteException x) { throw Map(x); } }

    static SqlError Map(SqliteException x)
    {
        var m = Regex.Match(x.Message, @"^SQLite Error \d+: '(.*)'\.$", RegexOptions.Singleline);
        string msg = m.Success ? m.Groups[1].Value : x.Message;
        if (msg.StartsWith("NOT NULL constraint failed: "))
        {
            var tc = msg[28..].Split('.');
            return new SqlError(515, $"Cannot insert the value NULL into column '{tc[^1]}', table '{tc[0]}'; column does not allow nulls. INSERT fails.");
        }
        // Every UNIQUE failure becomes error 2627 with a fixed message. SQL Server's message names
        // the constraint and the duplicate key, and a unique index gives error 2601 instead.
        if (msg.StartsWith("UNIQUE constraint failed")) return new SqlError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key.", 14);
        if (msg.StartsWith("no such table: ")) return new SqlError(208, $"Invalid object name '{msg[15..]}'.");
        if (msg.EndsWith(" already exists")) return new SqlError(2714, $"There is already an object named '{msg.Split('"')[1]}' in the database.");
        if (msg.StartsWith("no such column: ")) return new SqlError(207, $"Invalid column name '{msg[16..].Split('.')[^1]}'.");
        return new SqlError(msg.StartsWith("Conversion failed") ? 245 : 50000, msg);
    }

    (string[] names, string[] types, List<object[]> rows) Query(Tr t, Sel q) => Sq(() =>
    {
        using var c = Cmd(t); using var rd = c.ExecuteReader();
        int n = rd.FieldCount; var names = new string[n]; var types = new string[n]; var rows = new List<object[]>();
        bool star = q.Items.Any(x => x.Star != null);
        for (int i = 0; i < n; i++)
        {
            names[i] = rd.GetName(i);
            // the schema's declared type where SQLite knows it (it reports TEXT, REAL... in upper case, as for expressions)
            var d = rd.GetDataTypeName(i);
            types[i] = d != d.ToUpperInvariant() ? d : !star ? t.TypeOf(q.Items[i].X)
                : q.From.Select(f => D.ColType(f.Table, names[i])).FirstOrDefault(x => x != null);
            if (types[i] is "decimal" or "numeric")
                types[i] = D.Tables.Values.SelectMany(x => x).FirstOrDefault(x => x.N.Equals(names[i], StringComparison.OrdinalIgnoreCase) && x.T.StartsWith(types[i])).T;
        }
        while (rd.Read())
        {
            var row = new object[n];
            for (int i = 0; i < n; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
            rows.Add(row);
        }
        return (names, types, rows);
    });

    // SET NOCOUNT ON drops the counts; a result set is still closed by its DONE token
    void Done(ushort cmd, long n, bool rows = false) { if (!S.NoCount || rows) O.Done(Depth, cmd, n, !S.NoCount); }

    bool Do(St s)
    {
        try { return Do1(s); }
        catch (SqlError e) when (e.Line == 0) { e.Line = s.Line; throw; }
    }

    bool Do1(St s)
    {
        switch (s.K)
        {
            case "SELECT":
                {
                    var t = new Tr(this); t.Sel(s.Q);
                    var (names, types, rows) = Query(t, s.Q);
                    bool set = s.Q.Items.Any(i => i.Var != null);
                    if (!set) O.Rows(names, types, rows);
                    else if (rows.Count > 0)
                        for (int i = 0; i < s.Q.Items.Count; i++) { var v = Var(s.Q.Items[i].Var); v.Val = Coerce(rows[^1][i], v.T); }
                    Done(0xC1, rows.Count, !set); break;
                }
            case "INSERT":
                {
                    var t = new Tr(this); t.Insert(s); int n = Sq(() => { using var c = Cmd(t); return c.ExecuteNonQuery(); });
                    if (n > 0 && D.Identity.ContainsKey(s.Name)) { using var c = D.C.CreateCommand(); c.CommandText = "SELECT last_insert_rowid()"; S.Identity = c.ExecuteScalar(); }
                    Done(0xC3, n); break;
                }
            case "UPDATE": { var t = new Tr(this); t.Update(s); Done(0xC5, Sq(() => { using var c = Cmd(t); return c.ExecuteNonQuery(); })); break; }
            case "DELETE": { var t = new Tr(this); t.Delete(s); Done(0xC4, Sq(() => { using var c = Cmd(t); return c.ExecuteNonQuery(); })); break; }
            case "TRUNCATE":
                if (!D.Tables.ContainsKey(s.Name)) throw new SqlError(4701, $"Cannot find the object \"{s.Name}\" because it does not exist or you do not have permissions.");
                D.Sql($"DELETE FROM \"{s.Name}\"" + (D.Identity.ContainsKey(s.Name) ? $"; DELETE FROM sqlite_sequence WHERE name = {Tr.Lit(s.Name)} COLLATE NOCASE" : ""));
                break;
            case "DECLARE":
                foreach (var d in s.Decls) Vars[d.Name] = new V { T = d.Type, Val = d.X == null ? null : Coerce(Eval(d.X), d.Type) };
                break;
            case "SETVAR": { var v = Var(s.Name); v.Val = Coerce(Eval(s.X), v.T); break; }
            case "SETOPT": if (s.Name == "NOCOUNT") S.NoCount = s.Text == "ON"; break;
            case "IF": return Truth(s.X) ? Do(s.Then) : s.Else != null && Do(s.Else);
            case "BLOCK": return Block(s.Body);
            case "RETURN": Ret = s.X == null ? 0 : (int)((long?)Coerce(Eval(s.X), "int") ?? 0); return true;
            case "EXEC": ExecStmt(s); break;
            case "CREATETABLE": { var t = new Tr(this); t.CreateTable(s); Sq(() => { D.Sql(t.B.ToString()); return 0; }); D.LoadSchema(); break; }
            case "CREATEVIEW":
                {
                    var t = new Tr(this); t.Sel(s.Q);
                    if (t.P.Count > 0) throw new SqlError(50000, "Variables are not allowed in a view.");
                    Sq(() => { D.Sql($"CREATE VIEW \"{s.Name}\" AS " + t.B); return 0; }); D.LoadSchema(); break;
                }
            case "CREATEPROC":
                {
                    using var c = D.C.CreateCommand(); c.CommandText = "INSERT OR REPLACE INTO __proc (name, body) VALUES ($n, $b)";
                    c.Parameters.AddWithValue("$n", s.Name); c.Parameters.AddWithValue("$b", s.Text); c.ExecuteNonQuery();
                    D.Procs[s.Name] = s; break;
                }
            case "BACKUP":
                {
                    // a real copy of the database file at the path given
                    string path = Fn.Str(Eval(s.X)).Replace('\\', '/');
                    if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path)))) throw new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.).");
                    File.Delete(path);
                    // The file written is a SQLite database copy, not the backup format that SQL
                    // Server's RESTORE reads.
                    using var c = D.C.CreateCommand(); c.CommandText = "VACUUM INTO $p"; c.Parameters.AddWithValue("$p", path); c.ExecuteNonQuery();
                    break;
                }
            // Any statement kind without a case here fails with error 50000, even where SQL Server
            // would run it.
            default: throw new SqlError(50000, $"{s.K} is not supported by this server.");
        }
        return false;
    }

    void ExecStmt(St s)
    {
        if (s.X != null) { RunText(Fn.Str(Eval(s.X)) ?? "", null, null); return; }
        var args = s.Args.Select(a => (a.Name, a.X == null ? null : Eval(a.X), a.X == null)).ToList();
        Dictionary<string, object> outs; int ret = 0;
        if (s.Name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) outs = ExecuteSql(args.Select(a => (a.Name, a.Item2)).ToList());
        else (ret, outs) = Call(s.Name, args);
        for (int i = 0; i < s.Args.Count; i++)
        {
            var a = s.Args[i];
            var key = a.Name ?? (D.Procs.TryGetValue(s.Name, out var def) && i < def.Decls.Count ? def.Decls[i].Name : null);
            if (a.Out && a.X?.K == "var" && key != null && outs.TryGetValue(key, out var val)) { var v = Var(a.X.S); v.Val = Coerce(val, v.T); }
        }
        if (s.Text != null) Var(s.Text).Val = (long)ret;
        if (Depth == 0) { O.Status(ret); O.DoneProc(true); }
    }

    // sp_executesql: statement, parameter declarations, then the values
    public Dictionary<string, object> ExecuteSql(List<(string n, object v)> args)
    {
        if (args.Count == 0) throw new SqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
        var decls = args.Count > 1 && args[1].v != null ? new Parser(Fn.Str(args[1].v)).ParamDecls(false) : new List<Decl>();
        var r = RunText(Fn.Str(args[0].v) ?? "", decls, args.Skip(2).ToList());
        return decls.ToDictionary(d => d.Name, d => r.Vars[d.Name].Val, StringComparer.OrdinalIgnoreCase);
    }

    Run RunText(string sql, List<Decl> decls, List<(string n, object v)> vals)
    {
        var r = new Run(S, O, Depth + 1);
        if (decls != null)
            for (int i = 0; i < decls.Count; i++)
            {
                var d = decls[i]; int k = vals.FindIndex(x => d.Name.Equals(x.n, StringComparison.OrdinalIgnoreCase));
                if (k < 0 && i < vals.Count && vals[i].n == null) k = i;
                if (k < 0) throw new SqlError(8178, $"The parameterized query expects the parameter '{d.Name}', which was not supplied.");
                r.Vars[d.Name] = new V { T = d.Type, Val = Coerce(vals[k].v, d.Type) };
            }
        bool nc = S.NoCount;
        try { r.Block(new Parser(sql).Batch()); } finally { S.NoCount = nc; }
        return r;
    }

    public (int, Dictionary<string, object>) Call(string name, List<(string n, object v, bool isDefault)> args)
    {
        if (!D.Procs.TryGetValue(name, out var def)) throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        var r = new Run(S, O, Depth + 1);
        foreach (var a in args)
            if (a.n != null && !def.Decls.Any(d => d.Name.Equals(a.n, StringComparison.OrdinalIgnoreCase)))
                throw new SqlError(8145, $"{a.n} is not a parameter for procedure {def.Name}.");
        if (args.Count > def.Decls.Count) throw new SqlError(8144, $"Procedure or function {def.Name} has too many arguments specified.");
        for (int i = 0; i < def.Decls.Count; i++)
        {
            var d = def.Decls[i]; int k = args.FindIndex(x => d.Name.Equals(x.n, StringComparison.OrdinalIgnoreCase));
            if (k < 0 && i < args.Count && args[i].n == null) k = i;
            object v = k >= 0 && !args[k].isDefault ? args[k].v : d.X != null ? r.Eval(d.X)
                : throw new SqlError(201, $"Procedure or function '{def.Name}' expects parameter '{d.Name}', which was not supplied.");
            r.Vars[d.Name] = new V { T = d.Type, Val = Coerce(v, d.Type) };
        }
        bool nc = S.NoCount;
        try { r.Block(def.Body); }
        catch (SqlError e) { e.Proc ??= def.Name; throw; }
        finally { S.NoCount = nc; }
        return (r.Ret, def.Decls.Where(d => d.Out).ToDictionary(d => d.Name, d => r.Vars[d.Name].Val, StringComparer.OrdinalIgnoreCase));
    }

    public object Eval(E e)
    {
        switch (e.K)
        {
            case "str": return e.S;
            case "var": return Var(e.S).Val;
            case "lit" when e.S == "NULL": return null;
            case "lit" when long.TryParse(e.S, out var l): return l;
        }
        var t = new Tr(this); t.B.Append("SELECT "); t.X(e);
        return Sq(() => { using var c = Cmd(t); var v = c.ExecuteScalar(); return v is DBNull ? null : v; });
    }

    bool Truth(E e)
    {
        var t = new Tr(this); t.B.Append("SELECT CASE WHEN "); t.X(e); t.B.Append(" THEN 1 ELSE 0 END");
        return Sq(() => { using var c = Cmd(t); return (long)c.ExecuteScalar() == 1; });
    }

    public static object Coerce(object v, string type) => v == null || type == null ? v : Fn.Cast(v, type);
}
