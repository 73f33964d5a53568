// Stand-in for Microsoft SQL Server: the TDS 7.4 protocol side (PRELOGIN without encryption, LOGIN7, SQL batches,
// RPC calls, ATTENTION) as spoken by System.Data.SqlClient, and the token stream of results, counts and errors.
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStub;

// token stream of one reply
class Out
{
    public readonly MemoryStream M = new(); readonly BinaryWriter W; long lastDone = -1;
    // Chinese_PRC_CI_AS: LCID 0x0804, ignore case/kana/width; varchar parameters arrive in code page 936
    public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
    public Out() { W = new BinaryWriter(M, Encoding.Unicode); }

    void B(string s) { s ??= ""; W.Write((byte)s.Length); W.Write(Encoding.Unicode.GetBytes(s)); }
    void Us(string s) { W.Write((ushort)s.Length); W.Write(Encoding.Unicode.GetBytes(s)); }

    public void Env(byte type, string nw, string old)
    {
        var b = Encoding.Unicode; W.Write((byte)0xE3); W.Write((ushort)(3 + b.GetByteCount(nw) + b.GetByteCount(old))); W.Write(type); B(nw); B(old);
    }
    public void EnvBytes(byte type, byte[] nw) { W.Write((byte)0xE3); W.Write((ushort)(3 + nw.Length)); W.Write(type); W.Write((byte)nw.Length); W.Write(nw); W.Write((byte)0); }

    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        W.Write((byte)0xAD); W.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4)); W.Write((byte)1);
        W.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); B(prog); W.Write(new byte[] { 11, 0, 0x0C, 0x38 });
    }

    void DoneTok(byte tok, ushort status, ushort cmd, long n) { W.Write(tok); lastDone = M.Position; W.Write(status); W.Write(cmd); W.Write(n); }
    public void Done(int depth, ushort cmd, long n, bool count) => DoneTok((byte)(depth == 0 ? 0xFD : 0xFF), (ushort)(count ? 0x11 : 1), cmd, n);
    public void DoneProc(bool more) => DoneTok(0xFE, (ushort)(more ? 1 : 0), 0, 0);
    public void Attn() => DoneTok(0xFD, 0x20, 0, 0);
    public void Status(int v) { W.Write((byte)0x79); W.Write(v); }

    // end of a batch: the last DONE loses its MORE bit, or a plain DONE closes the reply
    public void Finish(bool error)
    {
        if (error) DoneTok(0xFD, 2, 0, 0);
        else if (lastDone == M.Position - 12 && lastDone >= 0 && M.GetBuffer()[lastDone - 1] == 0xFD) { M.GetBuffer()[lastDone] &= 0xFE; }
        else DoneTok(0xFD, 0, 0, 0);
    }

    public void Error(SqlError e)
    {
        var ms = new MemoryStream(); var w = new BinaryWriter(ms);
        // The state is always 1 and the server-name field below is a fixed string. Real SQL Server
        // sends a state that varies by error and its own instance name.
        w.Write(e.Number); w.Write((byte)1); w.Write((byte)e.Class);
        w.Write((ushort)e.Message.Length); w.Write(Encoding.Unicode.GetBytes(e.Message));
        foreach (var s in new[] { "OBRIFEN", e.Proc ?? "" }) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        w.Write(e.Line);
        W.Write((byte)0xAA); W.Write((ushort)ms.Length); W.Write(ms.ToArray());
    }

    // the TDS type a result column goes back as: its declared type, else what its values are
    public static string Wire(string t, List<object[]> rows, int i)
    {
        int k = t?.IndexOf('(') ?? -1; string b = (k < 0 ? t : t[..k])?.ToLowerInvariant();
        switch (b)
        {
            case "integer": return "int";
            case "int": case "bigint": case "smallint": case "tinyint": case "bit": case "float": case "real": case "money": case "smallmoney": return b;
            // date, datetime2 and smalldatetime columns all go back as 8-byte datetime, rounded to
            // 1/300 second. Real SQL Server sends each of them with its own wire type.
            case "datetime": case "smalldatetime": case "date": case "datetime2": return "datetime";
            case "decimal": case "numeric": return "decimal" + (k < 0 ? "(18,0)" : t[k..]);
            // text columns go back as ntext, not as text as real SQL Server sends them.
            case "text": case "ntext": return "ntext";
            case null:
                var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
                if (vals.Any(v => v is double)) return "float";
                // A column without a declared type is typed from its values: no non-null values,
                // or only integers within int range, give int. So an empty result of an expression
                // column is described as int, where real SQL Server types it from the expression.
                if (!vals.Any(v => v is string)) return vals.Any(v => v is long l && (l > int.MaxValue || l < int.MinValue)) ? "bigint" : "int";
                break;
        }
        // Strings longer than 4000 characters turn the whole column into ntext. Real SQL Server
        // keeps an nvarchar(max) column as nvarchar and streams it as PLP.
        return rows.Any(r => r[i] != null && (Fn.Str(r[i])?.Length ?? 0) > 4000) ? "ntext" : "nvarchar";
    }

    void Meta(string t)
    {
        switch (t)
        {
            case "int": W.Write((byte)0x26); W.Write((byte)4); break;
            case "bigint": W.Write((byte)0x26); W.Write((byte)8); break;
            case "smallint": W.Write((byte)0x26); W.Write((byte)2); break;
            case "tinyint": W.Write((byte)0x26); W.Write((byte)1); break;
            case "bit": W.Write((byte)0x68); W.Write((byte)1); break;
            case "float": W.Write((byte)0x6D); W.Write((byte)8); break;
            case "real": W.Write((byte)0x6D); W.Write((byte)4); break;
            case "money": W.Write((byte)0x6E); W.Write((byte)8); break;
            case "smallmoney": W.Write((byte)0x6E); W.Write((byte)4); break;
            case "datetime": W.Write((byte)0x6F); W.Write((byte)8); break;
            case "nvarchar": W.Write((byte)0xE7); W.Write((ushort)8000); W.Write(Collation); break;
            case "ntext": W.Write((byte)0x63); W.Write(0x7FFFFFFE); W.Write(Collation); W.Write((byte)1); Us("t"); break;
            default: // decimal(p,s)
                var ps = t[8..^1].Split(','); W.Write((byte)0x6A); W.Write((byte)17); W.Write(byte.Parse(ps[0])); W.Write(byte.Parse(ps.Length > 1 ? ps[1] : "0")); break;
        }
    }

    void Val(string t, object v)
    {
        switch (t)
        {
            case "int": case "bigint": case "smallint": case "tinyint":
                {
                    if (v == null) { W.Write((byte)0); break; }
                    long l = v is string s && double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var dd) && !long.TryParse(s, out _) ? (long)dd : Fn.ToLong(v);
                    switch (t) { case "int": W.Write((byte)4); W.Write(checked((int)l)); break; case "bigint": W.Write((byte)8); W.Write(l); break; case "smallint": W.Write((byte)2); W.Write((short)l); break; default: W.Write((byte)1); W.Write((byte)l); break; }
                    break;
                }
            case "bit": if (v == null) W.Write((byte)0); else { W.Write((byte)1); W.Write((byte)((long)Fn.Cast(v, "bit") != 0 ? 1 : 0)); } break;
            case "float": if (v == null) W.Write((byte)0); else { W.Write((byte)8); W.Write(Fn.ToDouble(v)); } break;
            case "real": if (v == null) W.Write((byte)0); else { W.Write((byte)4); W.Write((float)Fn.ToDouble(v)); } break;
            case "money": case "smallmoney":
                {
                    if (v == null) { W.Write((byte)0); break; }
                    long m = (long)Math.Round((decimal)Fn.ToDouble(v) * 10000m);
                    if (t == "money") { W.Write((byte)8); W.Write((int)(m >> 32)); W.Write((int)m); } else { W.Write((byte)4); W.Write((int)m); }
                    break;
                }
            case "datetime":
                {
                    if (v == null) { W.Write((byte)0); break; }
                    var d = Fn.ToDt(v); var days = (d.Date - new DateTime(1900, 1, 1)).Days;
                    W.Write((byte)8); W.Write(days); W.Write((uint)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    break;
                }
            case "nvarchar": if (v == null) W.Write((ushort)0xFFFF); else { var b = Encoding.Unicode.GetBytes(Fn.Str(v)); W.Write((ushort)b.Length); W.Write(b); } break;
            case "ntext":
                {
                    if (v == null) { W.Write((byte)0); break; }
                    var b = Encoding.Unicode.GetBytes(Fn.Str(v));
                    W.Write((byte)16); W.Write(new byte[24]); W.Write(b.Length); W.Write(b); // text pointer, timestamp, data
                    break;
                }
            default:
                {
                    if (v == null) { W.Write((byte)0); break; }
                    int scale = int.Parse(t[8..^1].Split(',').ElementAtOrDefault(1) ?? "0");
                    var dv = Math.Round((decimal)Fn.ToDouble(v), scale);
                    var mag = new BigInteger(Math.Abs(dv) * (decimal)Math.Pow(10, scale)).ToByteArray();
                    W.Write((byte)17); W.Write((byte)(dv < 0 ? 0 : 1)); var buf = new byte[16]; Array.Copy(mag, buf, Math.Min(16, mag.Length)); W.Write(buf);
                    break;
                }
        }
    }

    public void Rows(string[] names, string[] types, List<object[]> rows)
    {
        var wire = types.Select((t, i) => Wire(t, rows, i)).ToArray();
        long start = M.Position;
        try
        {
            W.Write((byte)0x81); W.Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++) { W.Write(0); W.Write((ushort)1); Meta(wire[i]); B(names[i]); }
            foreach (var r in rows) { W.Write((byte)0xD1); for (int i = 0; i < r.Length; i++) Val(wire[i], r[i]); }
        }
        catch (Exception e) when (e is not SqlError) { M.SetLength(start); throw new SqlError(245, "Conversion failed: " + e.Message); }
        catch { M.SetLength(start); throw; }
    }

    public void ReturnValue(int ord, string name, string type, object v)
    {
        var t = Wire(type, new List<object[]> { new[] { v } }, 0);
        if (t == "ntext") t = "nvarchar";
        if (t == "nvarchar" && v != null) { var s = Fn.Str(v); if (s.Length > 4000) v = s[..4000]; }
        W.Write((byte)0xAC); W.Write((ushort)ord); B(name); W.Write((byte)1); W.Write(0); W.Write((ushort)1); Meta(t); Val(t, v);
    }
}

class Conn
{
    readonly Stream st; readonly Session S = new(); int size = 4096; byte pid;
    public Conn(Stream s) { st = s; }

    bool ReadFull(byte[] b, int n) { int k = 0; while (k < n) { int r = st.Read(b, k, n - k); if (r <= 0) return false; k += r; } return true; }

    byte[] Read(out byte type, out byte status)
    {
        var ms = new MemoryStream(); var h = new byte[8]; type = 0; status = 0; bool first = true;
        while (true)
        {
            if (!ReadFull(h, 8)) return null;
            type = h[0]; if (first) status = h[1]; first = false;
            int len = h[2] << 8 | h[3]; var b = new byte[len - 8];
            if (!ReadFull(b, b.Length)) return null;
            ms.Write(b);
            if ((h[1] & 1) != 0) return ms.ToArray();
        }
    }

    void Send(byte[] data)
    {
        int max = size - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off); bool last = off + n >= data.Length;
            // Every packet carries the same SPID, whereas real SQL Server gives each session its
            // own.
            var h = new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, pid++, 0 };
            st.Write(h); st.Write(data, off, n); off += n;
        } while (off < data.Length);
        st.Flush();
    }

    public void Loop()
    {
        while (true)
        {
            var m = Read(out var type, out var status);
            if (m == null) return;
            var o = new Out();
            // a pooled connection handed out again starts with the session options reset
            if ((status & 0x18) != 0) { S.NoCount = false; o.EnvBytes(18, Array.Empty<byte>()); }
            switch (type)
            {
                // The client's PRELOGIN options are not read, so every client gets the same reply.
                case 0x12: Send(PreLogin()); continue;
                case 0x10: Login(m, o); break;
                case 0x01: { int h = BitConverter.ToInt32(m, 0); var sql = Encoding.Unicode.GetString(m, h, m.Length - h); Exec(o, r => r.Block(new Parser(sql).Batch()), false, sql); break; }
                case 0x03: Exec(o, r => Rpc(r, m, o), true, "RPC"); break;
                case 0x06: o.Attn(); break;
                // Packet types other than those above, such as the transaction manager requests
                // that real SQL Server serves, get a class-20 error here.
                default: o.Error(new SqlError(50000, $"TDS packet type {type} is not supported by this server.", 20)); o.Finish(true); break;
            }
            Send(o.M.ToArray());
        }
    }

    static byte[] PreLogin()
    {
        var ms = new MemoryStream(); var w = new BinaryWriter(ms);
        byte[][] data = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        byte[] ids = { 0, 1, 2, 4 }; int off = ids.Length * 5 + 1;
        for (int i = 0; i < ids.Length; i++) { w.Write(ids[i]); w.Write((byte)(off >> 8)); w.Write((byte)off); w.Write((byte)0); w.Write((byte)data[i].Length); off += data[i].Length; }
        w.Write((byte)0xFF); foreach (var d in data) w.Write(d);
        return ms.ToArray();
    }

    void Login(byte[] m, Out o)
    {
        // No login name or password is checked, unlike real SQL Server; only the database name and
        // the packet size are taken from LOGIN7.
        int req = BitConverter.ToInt32(m, 8);
        string Str(int at) { int off = BitConverter.ToUInt16(m, at), n = BitConverter.ToUInt16(m, at + 2); return Encoding.Unicode.GetString(m, off, n * 2); }
        string db = Str(68); if (db == "") db = "master";
        lock (Db.Lock) S.Db = Db.Get(db);
        if (req >= 512 && req <= 32767) size = req;
        o.Env(1, db, "master"); o.EnvBytes(7, Out.Collation); o.Env(2, "us_english", ""); o.Env(4, size.ToString(), "4096");
        o.LoginAck(); o.Finish(false);
    }

    void Exec(Out o, Action<Run> body, bool rpc, string what)
    {
        bool err = false;
        // One global lock serializes every batch and RPC across all connections, while real SQL
        // Server runs sessions concurrently.
        lock (Db.Lock)
        {
            var r = new Run(S, o, 0);
            try { body(r); }
            catch (Exception x)
            {
                var e = x as SqlError ?? new SqlError(50000, x.Message); o.Error(e); err = true;
                Console.Error.WriteLine($"Msg {e.Number}, {(e.Proc != null ? "Procedure " + e.Proc + ", " : "")}Line {e.Line}: {e.Message}\n  in: {(rpc ? "RPC " + r.Rpc : what.Length > 300 ? what[..300] + "..." : what)}");
            }
        }
        if (rpc) { if (err) o.DoneProc(false); } else o.Finish(err);
    }

    class P { public string Name, Type; public object Val; public bool Out; }

    void Rpc(Run r, byte[] m, Out o)
    {
        var rd = new BinaryReader(new MemoryStream(m)); rd.ReadBytes(rd.ReadInt32() - 4);
        while (rd.BaseStream.Position < m.Length)
        {
            // Of the procedures named by number, only sp_executesql is accepted. Real SQL Server
            // also serves the others, such as sp_prepare and sp_execute.
            int n = rd.ReadUInt16(); string name = n == 0xFFFF ? (rd.ReadUInt16() == 10 ? "sp_executesql" : throw new SqlError(50000, "This RPC is not supported by this server.")) : Encoding.Unicode.GetString(rd.ReadBytes(n * 2));
            name = name.Split('.')[^1].Trim('[', ']');
            rd.ReadUInt16();
            var ps = new List<P>();
            while (rd.BaseStream.Position < m.Length)
            {
                byte b = rd.ReadByte(); if (b == 0x80 || b == 0xFF || b == 0xFE) break;
                var p = new P { Name = Encoding.Unicode.GetString(rd.ReadBytes(b * 2)) }; p.Out = (rd.ReadByte() & 1) != 0;
                (p.Val, p.Type) = Value(rd); ps.Add(p);
            }
            int ret = 0; Dictionary<string, object> outs; r.Rpc = name;
            bool sql = name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase);
            if (sql) outs = r.ExecuteSql(ps.Select(p => (p.Name == "" ? null : p.Name, p.Val)).ToList());
            else (ret, outs) = r.Call(name, ps.Select(p => (p.Name == "" ? null : p.Name, p.Val, false)).ToList());
            o.Status(ret);
            for (int i = 0; i < ps.Count; i++)
                if (ps[i].Out)
                {
                    outs.TryGetValue(ps[i].Name, out var v);
                    o.ReturnValue(i, ps[i].Name, ps[i].Type, Run.Coerce(v, ps[i].Type));
                }
            o.DoneProc(rd.BaseStream.Position < m.Length);
        }
    }

    /// <summary>
    /// Only the Chinese_PRC LCID with sort ID 0 maps to code page 936, and every other collation
    /// decodes as 1252. Real SQL Server uses each collation's own code page.
    /// </summary>
    static Encoding CodePage(byte[] coll) => Encoding.GetEncoding(coll[4] == 0 && (coll[0] | coll[1] << 8 | (coll[2] & 0x0F) << 16) == 0x0804 ? 936 : 1252);

    static byte[] Plp(BinaryReader rd)
    {
        ulong total = rd.ReadUInt64(); if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream(); uint c;
        while ((c = rd.ReadUInt32()) != 0) ms.Write(rd.ReadBytes((int)c));
        return ms.ToArray();
    }

    static DateTime Date3(BinaryReader rd) { var b = rd.ReadBytes(3); return new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16); }
    static TimeSpan Time(BinaryReader rd, int len, int scale)
    {
        var b = rd.ReadBytes(len); long v = 0; for (int i = len - 1; i >= 0; i--) v = v << 8 | b[i];
        return TimeSpan.FromTicks(v * (long)Math.Pow(10, 7 - scale));
    }

    // one RPC parameter: TYPE_INFO and value -> (SQLite value, T-SQL type)
    static (object, string) Value(BinaryReader rd)
    {
        byte ty = rd.ReadByte();
        switch (ty)
        {
            case 0x26: { rd.ReadByte(); int n = rd.ReadByte(); string t = n switch { 1 => "tinyint", 2 => "smallint", 8 => "bigint", _ => "int" };
                    return (n switch { 0 => null, 1 => (object)(long)rd.ReadByte(), 2 => (long)rd.ReadInt16(), 4 => (long)rd.ReadInt32(), _ => rd.ReadInt64() }, t); }
            case 0x68: { rd.ReadByte(); int n = rd.ReadByte(); return (n == 0 ? null : (long)(rd.ReadByte() != 0 ? 1 : 0), "bit"); }
            case 0x6D: { rd.ReadByte(); int n = rd.ReadByte(); return (n == 0 ? null : n == 4 ? rd.ReadSingle() : rd.ReadDouble(), "float"); }
            case 0x6E: { rd.ReadByte(); int n = rd.ReadByte(); if (n == 0) return (null, "money");
                    long v = n == 4 ? rd.ReadInt32() : ((long)rd.ReadInt32() << 32) | rd.ReadUInt32(); return ((double)(v / 10000m), "money"); }
            case 0x6A: case 0x6C:
                {
                    rd.ReadByte(); byte prec = rd.ReadByte(), scale = rd.ReadByte(); int n = rd.ReadByte(); string t = $"decimal({prec},{scale})";
                    if (n == 0) return (null, t);
                    bool pos = rd.ReadByte() == 1; var mag = new BigInteger(rd.ReadBytes(n - 1).Concat(new byte[] { 0 }).ToArray());
                    var d = (double)mag / Math.Pow(10, scale); return (pos ? d : -d, t);
                }
            case 0x6F:
                {
                    rd.ReadByte(); int n = rd.ReadByte(); if (n == 0) return (null, "datetime");
                    DateTime d = n == 4 ? new DateTime(1900, 1, 1).AddDays(rd.ReadUInt16()).AddMinutes(rd.ReadUInt16())
                        : new DateTime(1900, 1, 1).AddDays(rd.ReadInt32()).AddTicks((long)Math.Round(rd.ReadUInt32() * (TimeSpan.TicksPerSecond / 300.0)));
                    return (Fn.Fmt(d), "datetime");
                }
            case 0x28: { int n = rd.ReadByte(); return (n == 0 ? null : Fn.Fmt(Date3(rd)), "datetime"); }
            case 0x2A: { int sc = rd.ReadByte(), n = rd.ReadByte(); if (n == 0) return (null, "datetime"); var time = Time(rd, n - 3, sc); return (Fn.Fmt(Date3(rd) + time), "datetime"); }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                {
                    int max = rd.ReadUInt16(); var coll = rd.ReadBytes(5); bool uni = ty == 0xE7 || ty == 0xEF;
                    byte[] b; if (max == 0xFFFF) b = Plp(rd); else { int n = rd.ReadUInt16(); b = n == 0xFFFF ? null : rd.ReadBytes(n); }
                    return (b == null ? null : (uni ? Encoding.Unicode : CodePage(coll)).GetString(b), uni ? "nvarchar" : "varchar");
                }
            case 0x63: case 0x23:
                {
                    rd.ReadInt32(); var coll = rd.ReadBytes(5); int n = rd.ReadInt32(); var b = n == -1 ? null : rd.ReadBytes(n);
                    return (b == null ? null : (ty == 0x63 ? Encoding.Unicode : CodePage(coll)).GetString(b), ty == 0x63 ? "ntext" : "text");
                }
        }
        throw new SqlError(50000, $"Parameter type 0x{ty:X2} is not supported by this server.");
    }

    public static void Serve(int port)
    {
        var l = new TcpListener(IPAddress.Loopback, port); l.Start();
        Console.WriteLine($"SQL Server stand-in ready on 127.0.0.1,{port} (data in {Path.GetFullPath(Db.Dir)})");
        while (true)
        {
            var c = l.AcceptTcpClient(); c.NoDelay = true;
            new Thread(() => { try { using (c) new Conn(c.GetStream()).Loop(); } catch (IOException) { } catch (Exception e) { Console.Error.WriteLine(e); } }) { IsBackground = true }.Start();
        }
    }
}
