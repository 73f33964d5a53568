// Stand-in for Microsoft SQL Server: lexer and parser for the T-SQL that the project and its schema script send.
using System.Text;

namespace SqlServerStub;

class SqlError : Exception
{
    public int Number, Class, Line; public string Proc;
    public SqlError(int number, string msg, int cls = 16) : base(msg) { Number = number; Class = cls; }
}

class Tok { public char K; public string S; public int Pos, Line; }

// expression node: K = lit|str|var|glob|col|fn|bin|un|not|like|between|in|isnull|exists|sub|case|cast|star
class E
{
    public string K, S, T; public List<E> A = new(); public Sel Q; public bool Not, Distinct;
    public E(string k, string s = null, params E[] a) { K = k; S = s; A.AddRange(a); }
}

class Item { public E X; public string Alias, Var, Star; }
class Src { public string Table, Alias, Join; public Sel Sub; public E On; }
class Sel
{
    public bool Distinct; public E Top; public List<Item> Items = new(); public List<Src> From = new();
    public E Where; public List<(E e, bool desc)> Order = new();
}
class ColDef { public string Name, Type; public E Default; public bool Identity, NotNull; }
class Arg { public string Name; public E X; public bool Out; }
class Decl { public string Name, Type; public E X; public bool Out; }

class St
{
    public string K, Name, Text; public Sel Q; public E X; public int Line;
    public List<string> Cols; public List<List<E>> Rows; public List<(string c, E x)> Sets;
    public List<St> Body; public St Then, Else; public List<Arg> Args; public List<Decl> Decls; public List<ColDef> Defs;
}

class Parser
{
    static readonly HashSet<string> Reserved = new(StringComparer.OrdinalIgnoreCase) {
        "FROM","WHERE","GROUP","ORDER","HAVING","UNION","INNER","LEFT","RIGHT","FULL","OUTER","CROSS","JOIN","ON","AS","INTO",
        "AND","OR","NOT","SELECT","INSERT","UPDATE","DELETE","SET","DECLARE","IF","ELSE","WHILE","BEGIN","END","RETURN","EXEC",
        "EXECUTE","TRUNCATE","PRINT","CREATE","ALTER","DROP","BACKUP","USE","WHEN","THEN","VALUES","WITH","GO" };
    static readonly string[] Ops2 = { "<=", ">=", "<>", "!=", "!<", "!>" };
    readonly List<Tok> t; readonly string src; int p;

    public Parser(string s) { src = s; t = Lex(s); }

    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>(); int i = 0, line = 1, n = s.Length;
        char At(int k) => k < n ? s[k] : '\0';
        while (i < n)
        {
            char c = s[i];
            if (c == '\n') { line++; i++; continue; }
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(i + 1) == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && At(i + 1) == '*')
            {
                int d = 0;
                do { if (s[i] == '\n') line++; if (s[i] == '/' && At(i + 1) == '*') { d++; i++; } else if (s[i] == '*' && At(i + 1) == '/') { d--; i++; } i++; } while (i < n && d > 0);
                continue;
            }
            var k = new Tok { Pos = i, Line = line };
            if ((c == 'N' || c == 'n') && At(i + 1) == '\'') { i++; c = '\''; }
            if (c == '\'' || c == '[' || c == '"')
            {
                char end = c == '[' ? ']' : c; var sb = new StringBuilder(); i++;
                while (true)
                {
                    if (i >= n) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                    if (s[i] == end) { if (At(i + 1) == end) { sb.Append(end); i += 2; continue; } i++; break; }
                    if (s[i] == '\n') line++;
                    sb.Append(s[i++]);
                }
                k.K = c == '\'' ? 's' : 'q'; k.S = sb.ToString();
            }
            else if (c == '@')
            {
                int st = i; i++; if (At(i) == '@') i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || "_@#$".IndexOf(s[i]) >= 0)) i++;
                k.S = s[st..i]; k.K = k.S.StartsWith("@@") ? 'g' : 'v';
            }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(i + 1))))
            {
                int st = i; while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if ((At(i) == 'e' || At(i) == 'E') && (char.IsDigit(At(i + 1)) || ((At(i + 1) == '-' || At(i + 1) == '+') && char.IsDigit(At(i + 2)))))
                { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                k.K = 'n'; k.S = s[st..i];
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                int st = i; while (i < n && (char.IsLetterOrDigit(s[i]) || "_@#$".IndexOf(s[i]) >= 0)) i++;
                k.K = 'i'; k.S = s[st..i];
            }
            else
            {
                k.K = 'o'; string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (Array.IndexOf(Ops2, two) >= 0) { k.S = two; i += 2; } else { k.S = c.ToString(); i++; }
            }
            r.Add(k);
        }
        r.Add(new Tok { K = 'e', S = "", Pos = n, Line = line });
        return r;
    }

    Tok Cur => t[p];
    Tok Next(int k = 1) => t[Math.Min(p + k, t.Count - 1)];
    static bool Kw(Tok k, string w) => k.K == 'i' && string.Equals(k.S, w, StringComparison.OrdinalIgnoreCase);
    bool Is(string w) => Kw(Cur, w);
    bool IsOp(string o) => Cur.K == 'o' && Cur.S == o;
    bool Eat(string w) { if (!Is(w)) return false; p++; return true; }
    bool EatOp(string o) { if (!IsOp(o)) return false; p++; return true; }
    SqlError Err() => new(102, Cur.K == 'e' ? "Incorrect syntax near the end of the batch." : $"Incorrect syntax near '{Cur.S}'.") { Line = Cur.Line };
    void Need(string w) { if (!Eat(w)) throw Err(); }
    void NeedOp(string o) { if (!EatOp(o)) throw Err(); }
    bool IsName => Cur.K == 'q' || (Cur.K == 'i' && !Reserved.Contains(Cur.S));

    string Ident() { if (Cur.K != 'i' && Cur.K != 'q') throw Err(); return t[p++].S; }

    // dotted object name: db.schema.name -> name
    string Name() { var n = Ident(); while (EatOp(".")) n = Ident(); return n; }

    string Alias()
    {
        if (Eat("AS")) { if (Cur.K == 's') return t[p++].S; return Ident(); }
        if (Cur.K == 's' || IsName) return t[p++].S;
        return null;
    }

    public string TypeName()
    {
        var sb = new StringBuilder(Ident().ToLowerInvariant());
        if (IsOp("("))
        {
            p++; sb.Append('(');
            do { if (sb[^1] != '(') sb.Append(','); sb.Append(Eat("MAX") ? "max" : Cur.K == 'n' ? t[p++].S : throw Err()); } while (EatOp(","));
            NeedOp(")"); sb.Append(')');
        }
        return sb.ToString();
    }

    public List<St> Batch()
    {
        var l = new List<St>();
        while (Cur.K != 'e') { if (EatOp(";")) continue; l.Add(Stmt(l.Count == 0)); }
        return l;
    }

    static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT","INSERT","UPDATE","DELETE","SET","DECLARE","IF","ELSE","BEGIN","END","RETURN","EXEC","EXECUTE","TRUNCATE","CREATE","BACKUP" };
    bool AtStmtEnd => Cur.K == 'e' || IsOp(";") || (Cur.K == 'i' && Starts.Contains(Cur.S));

    St Stmt(bool first)
    {
        var st = new St { Line = Cur.Line };
        if (first && (Cur.K == 'q' || (Cur.K == 'i' && !Reserved.Contains(Cur.S)))) { st.K = "EXEC"; ExecBody(st); return st; }
        if (Cur.K != 'i') throw Err();
        string k = Cur.S.ToUpperInvariant(); st.K = k; p++;
        switch (k)
        {
            case "SELECT": p--; st.Q = Query(); break;
            case "INSERT":
                Eat("INTO"); st.Name = Name();
                if (IsOp("(") && !Kw(Next(), "SELECT")) { p++; st.Cols = new(); do st.Cols.Add(Ident()); while (EatOp(",")); NeedOp(")"); }
                if (Eat("VALUES"))
                {
                    st.Rows = new();
                    do { NeedOp("("); var row = new List<E>(); do row.Add(Expr()); while (EatOp(",")); NeedOp(")"); st.Rows.Add(row); } while (EatOp(","));
                }
                else st.Q = Query();
                break;
            case "UPDATE":
                st.Name = Name(); Need("SET"); st.Sets = new();
                do { string c = Name(); NeedOp("="); st.Sets.Add((c, Expr())); } while (EatOp(","));
                // Real SQL Server accepts UPDATE ... FROM with joined tables; this stub rejects it
                // with error 50000 while parsing, so the whole batch fails before any statement in
                // it runs.
                if (Is("FROM")) throw new SqlError(50000, "UPDATE ... FROM is not supported by this server.");
                if (Eat("WHERE")) st.X = Expr();
                break;
            case "DELETE":
                Eat("FROM"); st.Name = Name();
                // DELETE ... FROM a second table list is rejected the same way, though real SQL
                // Server supports it.
                if (Is("FROM")) throw new SqlError(50000, "DELETE ... FROM is not supported by this server.");
                if (Eat("WHERE")) st.X = Expr();
                break;
            case "TRUNCATE": Need("TABLE"); st.Name = Name(); break;
            case "DECLARE":
                st.Decls = new();
                do
                {
                    if (Cur.K != 'v') throw Err();
                    var d = new Decl { Name = t[p++].S }; Eat("AS");
                    d.Type = TypeName(); if (EatOp("=")) d.X = Expr(); st.Decls.Add(d);
                } while (EatOp(","));
                break;
            case "SET":
                if (Cur.K == 'v') { st.K = "SETVAR"; st.Name = t[p++].S; NeedOp("="); st.X = Expr(); }
                else
                {
                    // Only one option name followed by ON or OFF is taken. Real SQL Server also
                    // accepts lists such as SET ANSI_NULLS, QUOTED_IDENTIFIER ON and valued
                    // options such as SET DATEFORMAT dmy, which raise error 102 here.
                    st.K = "SETOPT"; st.Name = Ident().ToUpperInvariant(); st.Text = Ident().ToUpperInvariant();
                    if (st.Text != "ON" && st.Text != "OFF") throw Err();
                }
                break;
            case "IF":
                st.X = Expr(); st.Then = Stmt(false);
                if (IsOp(";") && Kw(Next(), "ELSE")) p++;
                if (Eat("ELSE")) st.Else = Stmt(false);
                break;
            // BEGIN always opens a statement block here, so BEGIN TRANSACTION and BEGIN TRY, which
            // real SQL Server runs, fail with error 102 when TRAN, TRANSACTION or TRY is parsed as
            // a statement.
            case "BEGIN":
                st.K = "BLOCK"; st.Body = new();
                while (!Is("END")) { if (Cur.K == 'e') throw Err(); if (EatOp(";")) continue; st.Body.Add(Stmt(false)); }
                p++; break;
            case "RETURN": if (!AtStmtEnd) st.X = Expr(); break;
            case "EXEC": case "EXECUTE": st.K = "EXEC"; ExecBody(st); break;
            case "CREATE": case "ALTER": Create(st, k); break;
            case "BACKUP":
                Need("DATABASE"); st.Name = Ident(); Need("TO"); Need("DISK"); NeedOp("="); st.X = Expr();
                break;
            // Keywords without a case, among them WHILE, PRINT, USE and DROP, are rejected with
            // error 102, though real SQL Server runs them.
            default: throw Err();
        }
        return st;
    }

    void ExecBody(St st)
    {
        st.Args = new();
        if (EatOp("(")) { st.X = Expr(); NeedOp(")"); return; }
        if (Cur.K == 'v' && Next().K == 'o' && Next().S == "=") { st.Text = Cur.S; p += 2; }
        st.Name = Name();
        if (AtStmtEnd) return;
        do
        {
            var a = new Arg();
            if (Cur.K == 'v' && Next().K == 'o' && Next().S == "=") { a.Name = Cur.S; p += 2; }
            if (Is("DEFAULT")) { p++; a.X = null; }
            else if (Cur.K == 'i' || Cur.K == 'q') a.X = new E("str", Name());
            else a.X = Expr();
            a.Out = Eat("OUTPUT") || Eat("OUT");
            st.Args.Add(a);
        } while (EatOp(","));
    }

    void Create(St st, string verb)
    {
        int start = t[p - 1].Pos;
        if (Eat("TABLE"))
        {
            st.K = "CREATETABLE"; st.Name = Name(); NeedOp("("); st.Defs = new();
            do
            {
                var c = new ColDef { Name = Ident(), Type = TypeName() };
                while (true)
                {
                    // IDENTITY(seed, increment) is parsed, but both values are dropped because
                    // ColDef has no place for them. Real SQL Server numbers rows from the given
                    // seed in steps of the increment.
                    if (Eat("IDENTITY")) { c.Identity = true; if (EatOp("(")) { Primary(); NeedOp(","); Primary(); NeedOp(")"); } }
                    else if (Eat("PRIMARY")) Need("KEY");
                    else if (Eat("NOT")) { Need("NULL"); c.NotNull = true; }
                    else if (Eat("NULL")) { }
                    else if (Eat("DEFAULT")) c.Default = Unary();
                    else break;
                }
                st.Defs.Add(c);
            } while (EatOp(","));
            NeedOp(")");
            return;
        }
        if (Eat("VIEW")) { st.K = "CREATEVIEW"; st.Name = Name(); Need("AS"); st.Q = Query(); return; }
        if (!Eat("PROC") && !Eat("PROCEDURE")) throw Err();
        st.K = "CREATEPROC"; st.Name = Name(); st.Decls = ParamDecls(true);
        Need("AS"); st.Body = new();
        while (Cur.K != 'e') { if (EatOp(";")) continue; st.Body.Add(Stmt(false)); }
        st.Text = "CREATE" + src[(start + verb.Length)..];
    }

    public List<Decl> ParamDecls(bool parens)
    {
        var l = new List<Decl>(); bool paren = parens && EatOp("(");
        while (Cur.K == 'v')
        {
            var d = new Decl { Name = t[p++].S }; Eat("AS"); d.Type = TypeName();
            if (EatOp("=")) d.X = Expr();
            d.Out = Eat("OUTPUT") || Eat("OUT");
            l.Add(d); if (!EatOp(",")) break;
        }
        if (paren) NeedOp(")");
        return l;
    }

    public Sel Query()
    {
        // GROUP BY, HAVING and UNION, which real SQL Server accepts, are not parsed here. The
        // query ends before them, and the caller then fails on the leftover keyword.
        Need("SELECT"); var q = new Sel();
        q.Distinct = Eat("DISTINCT");
        if (Eat("TOP")) { if (EatOp("(")) { q.Top = Expr(); NeedOp(")"); } else q.Top = Primary(); }
        do q.Items.Add(SelItem()); while (EatOp(","));
        if (Eat("FROM")) q.From = FromList();
        if (Eat("WHERE")) q.Where = Expr();
        if (Eat("ORDER"))
        {
            Need("BY");
            do { var e = Expr(); bool d = Eat("DESC"); if (!d) Eat("ASC"); q.Order.Add((e, d)); } while (EatOp(","));
        }
        return q;
    }

    Item SelItem()
    {
        if (EatOp("*")) return new Item { Star = "" };
        if ((Cur.K == 'i' || Cur.K == 'q') && Next().S == "." && Next(2).S == "*" && Next(2).K == 'o') { var s = Cur.S; p += 3; return new Item { Star = s }; }
        if (Cur.K == 'v' && Next().K == 'o' && Next().S == "=") { var v = Cur.S; p += 2; return new Item { Var = v, X = Expr() }; }
        var it = new Item { X = Expr() }; it.Alias = Alias(); return it;
    }

    List<Src> FromList()
    {
        var l = new List<Src> { Source(null) };
        while (true)
        {
            if (EatOp(",")) { l.Add(Source(",")); continue; }
            // Only comma lists, JOIN, INNER JOIN and LEFT [OUTER] JOIN are parsed. RIGHT, FULL and
            // CROSS JOIN, which real SQL Server supports, end the FROM list and then fail as
            // syntax errors.
            string j = Eat("LEFT") ? "LEFT JOIN" : "JOIN";
            if (j == "LEFT JOIN") Eat("OUTER"); else Eat("INNER");
            if (!Eat("JOIN")) break;
            var s = Source(j); Need("ON"); s.On = Expr(); l.Add(s);
        }
        return l;
    }

    Src Source(string join)
    {
        var s = new Src { Join = join };
        if (IsOp("(")) { p++; s.Sub = Query(); NeedOp(")"); } else s.Table = Name();
        s.Alias = Alias();
        return s;
    }

    public E Expr() => Or();
    E Or() { var l = And(); while (Eat("OR")) l = new E("bin", "OR", l, And()); return l; }
    E And() { var l = NotE(); while (Eat("AND")) l = new E("bin", "AND", l, NotE()); return l; }
    E NotE() => Eat("NOT") ? new E("not", null, NotE()) : Cmp();

    static readonly HashSet<string> CmpOps = new() { "=", "<>", "!=", "<", ">", "<=", ">=", "!<", "!>" };
    E Cmp()
    {
        var l = Add();
        while (true)
        {
            if (Cur.K == 'o' && CmpOps.Contains(Cur.S)) { var op = t[p++].S; l = new E("bin", op, l, Add()); continue; }
            int save = p; bool not = Eat("NOT");
            if (Eat("LIKE")) { l = new E("like", null, l, Add()) { Not = not }; continue; }
            if (Eat("BETWEEN")) { var a = Add(); Need("AND"); l = new E("between", null, l, a, Add()) { Not = not }; continue; }
            if (Eat("IN"))
            {
                NeedOp("("); var e = new E("in", null, l) { Not = not };
                if (Is("SELECT")) e.Q = Query(); else do e.A.Add(Expr()); while (EatOp(","));
                NeedOp(")"); l = e; continue;
            }
            if (!not && Eat("IS")) { bool n = Eat("NOT"); Need("NULL"); l = new E("isnull", null, l) { Not = n }; continue; }
            p = save; return l;
        }
    }
    E Add()
    {
        var l = Mul();
        while (Cur.K == 'o' && (Cur.S == "+" || Cur.S == "-")) { var op = t[p++].S; l = new E("bin", op, l, Mul()); }
        return l;
    }
    E Mul()
    {
        var l = Unary();
        while (Cur.K == 'o' && (Cur.S == "*" || Cur.S == "/" || Cur.S == "%")) { var op = t[p++].S; l = new E("bin", op, l, Unary()); }
        return l;
    }
    E Unary()
    {
        if (Cur.K == 'o' && (Cur.S == "-" || Cur.S == "+"))
        {
            var op = t[p++].S; var x = Unary();
            if (op == "-" && x.K == "lit" && x.S != null && char.IsDigit(x.S[0])) { x.S = "-" + x.S; return x; }
            return op == "+" ? x : new E("un", op, x);
        }
        return Primary();
    }

    E Primary()
    {
        var k = Cur;
        switch (k.K)
        {
            case 'n': p++; return new E("lit", k.S);
            case 's': p++; return new E("str", k.S);
            case 'v': p++; return new E("var", k.S);
            case 'g': p++; return new E("glob", k.S.ToUpperInvariant());
            case 'o':
                if (k.S != "(") throw Err();
                p++;
                if (Is("SELECT")) { var q = Query(); NeedOp(")"); return new E("sub") { Q = q }; }
                var e = Expr(); NeedOp(")"); return e;
            case 'i':
            case 'q':
                if (k.K == 'i')
                {
                    string u = k.S.ToUpperInvariant();
                    if (u == "NULL") { p++; return new E("lit", "NULL"); }
                    if (u == "CASE")
                    {
                        p++; var c = new E("case"); c.A.Add(Is("WHEN") ? null : Expr());
                        while (Eat("WHEN")) { c.A.Add(Expr()); Need("THEN"); c.A.Add(Expr()); }
                        c.T = Eat("ELSE") ? "else" : null; if (c.T != null) c.A.Add(Expr());
                        Need("END"); return c;
                    }
                    if (u == "EXISTS") { p++; NeedOp("("); var q = Query(); NeedOp(")"); return new E("exists") { Q = q }; }
                    if (u == "CAST" && Next().S == "(") { p += 2; var x = Expr(); Need("AS"); var ty = TypeName(); NeedOp(")"); return new E("cast", ty, x); }
                    if (Reserved.Contains(u)) throw Err();
                }
                if (Next().K == 'o' && Next().S == "(" && k.K == 'i')
                {
                    string fn = k.S.ToUpperInvariant(); p += 2; var f = new E("fn", fn);
                    if (fn is "DATEDIFF" or "DATEADD") { f.A.Add(new E("str", Ident().ToLowerInvariant())); NeedOp(","); }
                    if (EatOp("*")) f.A.Add(new E("star"));
                    else if (!IsOp(")")) { f.Distinct = Eat("DISTINCT"); do f.A.Add(Expr()); while (EatOp(",")); }
                    NeedOp(")");
                    return f;
                }
                var col = new E("col", Ident());
                while (IsOp(".") && Next().K != 'o') { p++; col.T = col.S; col.S = Ident(); }
                return col;
        }
        throw Err();
    }
}
