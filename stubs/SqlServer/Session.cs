// Stand-in for Microsoft SQL Server for the ElbeRel program: one client connection. It answers
// the TDS requests of the program's SqlClient (prelogin, login, SQL batches, RPC sp_executesql
// and stored procedure calls, transaction manager requests) and hands every statement on to
// PostgreSQL through Npgsql, translated by Translator.cs.
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

class Session
{
    const int CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5, CmdExec = 0xE0, CmdTran = 0xD4;

    readonly NetworkStream net;
    readonly NpgsqlDataSource pgSource;
    NpgsqlConnection pg;
    NpgsqlTransaction tx;
    long txId;
    int packetSize = 4096;
    Catalog cat;
    object scopeIdentity;
    long rowCount;
    readonly bool log = Environment.GetEnvironmentVariable("VDRS_STANDIN_LOG") == "1";

    public Session(Socket s, NpgsqlDataSource source)
    {
        net = new NetworkStream(s, true);
        pgSource = source;
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, payload) = Receive();
                if (payload == null) break;
                if ((status & 0x18) != 0) Reset((status & 0x10) != 0);   // pooled connection handed out again
                var w = new TdsWriter();
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: if (!Login(payload, w)) { Send(w); return; } break;
                    case 0x01: Batch(payload, w); break;
                    case 0x03: Rpc(payload, w); break;
                    case 0x0E: TransactionManager(payload, w); break;
                    // An attention is only acknowledged. Requests here run to completion before
                    // the next packet is read, so nothing is cancelled, whereas SQL Server stops
                    // the running request.
                    case 0x06: w.Done(0xFD, 0x20, 0, 0); break;
                    default: w.Error(50000, 16, "TDS packet type " + type + " is not handled by the stand-in."); w.Done(0xFD, 2, 0, 0); break;
                }
                Send(w);
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("session ended: " + e); }
        finally
        {
            try { tx?.Rollback(); } catch { }
            pg?.Dispose();
            net.Dispose();
        }
    }

    // ---------------------------------------------------------------- packets
    (byte, byte, byte[]) Receive()
    {
        var body = new MemoryStream();
        byte type = 0, status0 = 0;
        bool first = true;
        var header = new byte[8];
        while (true)
        {
            if (!ReadFull(header, 8)) return (0, 0, null);
            int len = header[2] << 8 | header[3];
            var data = new byte[len - 8];
            if (!ReadFull(data, data.Length)) return (0, 0, null);
            if (first) { type = header[0]; status0 = header[1]; first = false; }
            body.Write(data);
            if ((header[1] & 0x01) != 0) return (type, status0, body.ToArray());
        }
    }

    bool ReadFull(byte[] buf, int n)
    {
        int got = 0;
        while (got < n)
        {
            int r = net.Read(buf, got, n - got);
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }

    void Send(TdsWriter w)
    {
        var all = w.Ms.ToArray();
        int max = packetSize - 8, off = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, all.Length - off);
            var pkt = new byte[n + 8];
            pkt[0] = 0x04;
            pkt[1] = (byte)(off + n >= all.Length ? 1 : 0);
            pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
            pkt[4] = 0; pkt[5] = 0x33; pkt[6] = id++; pkt[7] = 0;
            Array.Copy(all, off, pkt, 8, n);
            net.Write(pkt);
            off += n;
        } while (off < all.Length);
        net.Flush();
    }

    // ---------------------------------------------------------------- login
    void PreLogin(TdsWriter w)
    {
        // VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS, terminator
        byte[][] data = { new byte[] { 10, 0, 0x06, 0x40, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        int off = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            w.U8(i); w.U8(off >> 8); w.U8(off & 0xFF); w.U8(0); w.U8(data[i].Length);
            off += data[i].Length;
        }
        w.U8(0xFF);
        foreach (var d in data) w.Bytes(d);
    }

    /// <summary>
    /// The user name and password are never read, so any login is accepted, unlike SQL Server. The
    /// database is reported as VDRS whatever the login asks for.
    /// </summary>
    bool Login(byte[] payload, TdsWriter w)
    {
        var r = new TdsReader(payload, 8);
        int requested = r.I32();
        packetSize = Math.Clamp(requested, 512, 32767);
        try
        {
            pg = pgSource.OpenConnection();
            cat = LoadCatalog();
        }
        catch (Exception e) when (e is NpgsqlException or TimeoutException)
        {
            w.Error(4060, 14, "Cannot open database \"VDRS\" requested by the login (PostgreSQL: " + e.Message + ").");
            w.Done(0xFD, 2, 0, 0);
            return false;
        }
        w.EnvChange(1, "VDRS", "master");
        w.EnvChange(7, Tds.DefaultCollation, Array.Empty<byte>());
        w.LoginAck();
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
        return true;
    }

    Catalog LoadCatalog()
    {
        var c = new Catalog();
        var types = new Dictionary<string, HashSet<string>>();
        using var cmd = new NpgsqlCommand(
            "SELECT table_schema, table_name, column_name, data_type, is_identity FROM information_schema.columns " +
            "WHERE table_schema NOT IN ('pg_catalog', 'information_schema')", pg);
        using var rd = cmd.ExecuteReader();
        while (rd.Read())
        {
            string col = rd.GetString(2), type = rd.GetString(3);
            if (!types.TryGetValue(col, out var set)) types[col] = set = new HashSet<string>();
            set.Add(type is "character" or "character varying" or "text" ? "string" : type);
            if (rd.GetString(4) == "YES") c.Identity[rd.GetString(0) + "." + rd.GetString(1)] = col;
        }
        foreach (var (col, set) in types)
        {
            if (set.Count != 1) continue;
            if (set.Contains("boolean")) c.BoolColumns.Add(col);
            if (set.Contains("string")) c.StringColumns.Add(col);
        }
        return c;
    }

    /// <summary>
    /// A connection reset clears only the scope identity, the row count and, unless the transaction
    /// is kept, the transaction. SQL Server also restores SET options, temporary tables and the
    /// rest of the session state.
    /// </summary>
    void Reset(bool keepTransaction)
    {
        if (!keepTransaction && tx != null) { try { tx.Rollback(); } catch { } tx = null; }
        scopeIdentity = null;
        rowCount = 0;
    }

    // ---------------------------------------------------------------- requests
    void Batch(byte[] payload, TdsWriter w)
    {
        var r = new TdsReader(payload);
        r.SkipAllHeaders();
        string sql = Encoding.Unicode.GetString(payload, r.Pos, payload.Length - r.Pos);
        Execute(sql, new List<Param>(), w, false);
    }

    void Rpc(byte[] payload, TdsWriter w)
    {
        var r = new TdsReader(payload);
        r.SkipAllHeaders();
        int nameLen = r.U16();
        string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "sp_unknown") : r.UStr(nameLen);
        r.U16();   // option flags
        var ps = new List<Param>();
        while (!r.End && r.Pos < payload.Length)
        {
            byte peek = payload[r.Pos];
            if (peek == 0x80 || peek == 0xFF) break;   // a second RPC in the same request: not sent by the program
            var p = new Param { Ordinal = ps.Count, Name = r.BVarChar() };
            p.Output = (r.U8() & 0x01) != 0;
            p.Type = r.TypeInfo();
            p.Value = r.Value(p.Type);
            ps.Add(p);
        }
        if (log) Console.Error.WriteLine("RPC " + proc + " " + string.Join(", ", ps.Select(p => p.Name + "=" + Show(p.Value))));

        int status = 0;
        bool ok;
        // Only sp_executesql is run; any other sp_ name fails with error 2812, although SQL Server
        // provides system procedures under such names.
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            ok = Execute(ps.Count > 0 ? ps[0].Value as string ?? "" : "", ps.Skip(2).ToList(), w, true);
        else if (proc.StartsWith("sp_", StringComparison.OrdinalIgnoreCase))
        {
            w.Error(2812, 16, "Could not find stored procedure '" + proc + "'.");
            ok = false;
        }
        else
        {
            // CommandType.StoredProcedure: the parameters are the procedure's own.
            var ctx = NewCtx(ps);
            var args = ps.Select(p => (p.Name.TrimStart('@'), new List<Node> { new Node { Kind = K.Param, Text = p.Name } }, p.Output)).ToList();
            ok = Guard(w, () => status = Savepoint(() => CallProcedure(Translator.Lex(proc).Where(n => n.Kind is K.Ident or K.Word).Select(n => n.Text).ToList(), null, args, ctx, w, true)));
        }
        if (ok) w.ReturnStatus(status);
        foreach (var p in ps.Where(p => p.Output)) w.ReturnValue(p);
        w.Done(0xFE, ok ? 0 : 2, 0, 0);
    }

    void TransactionManager(byte[] payload, TdsWriter w)
    {
        var r = new TdsReader(payload);
        r.SkipAllHeaders();
        int request = r.U16();
        if (log) Console.Error.WriteLine("TM request " + request);
        bool ok = Guard(w, () =>
        {
            switch (request)
            {
                case 5: r.U8(); r.BVarChar(); Begin(w); break;                             // begin
                case 7: case 8:                                                            // commit, rollback
                {
                    string name = r.BVarChar();
                    bool beginNew = !r.End && (r.U8() & 1) != 0;
                    if (request == 8 && name.Length > 0 && tx != null) { tx.Rollback(name); break; }
                    End(request == 7, w);
                    if (beginNew) Begin(w);
                    break;
                }
                case 9: tx?.Save(r.BVarChar()); break;                                     // save
                default: throw new SqlError(8501, "Distributed transactions are not supported by this server.");
            }
        });
        w.Done(0xFD, ok ? 0 : 2, CmdTran, 0);
    }

    void Begin(TdsWriter w)
    {
        // A second BEGIN fails here. SQL Server accepts a nested BEGIN TRANSACTION, raises
        // @@TRANCOUNT and commits only at the outermost COMMIT.
        if (tx != null) throw new SqlError(3902, "A transaction is already open on this connection.");
        tx = pg.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
        txId++;
        w.EnvChange(8, BitConverter.GetBytes(txId), Array.Empty<byte>());
    }

    void End(bool commit, TdsWriter w)
    {
        if (tx == null) { if (commit) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION."); return; }
        var t = tx;
        tx = null;
        w.EnvChange(commit ? 9 : 10, Array.Empty<byte>(), BitConverter.GetBytes(txId));
        if (commit) t.Commit(); else t.Rollback();
    }

    // Runs fn; a PostgreSQL or translation error becomes a TDS ERROR token. False on error.
    bool Guard(TdsWriter w, Action fn)
    {
        try { fn(); return true; }
        catch (SqlError e) { w.Error(e.Number, 16, e.Message); }
        catch (PostgresException e)
        {
            // Only the listed SQLSTATEs get a matching SQL Server error number; every other error
            // becomes 50000. Every error is sent with severity 16.
            int number = e.SqlState switch
            {
                "23505" => 2627, "23503" => 547, "23502" => 515, "22001" => 8152, "42P01" => 208,
                "42703" => 207, "42883" => 4121, "40001" or "40P01" => 1205, "42601" => 102, _ => 50000,
            };
            w.Error(number, 16, e.MessageText + (e.Detail != null ? " " + e.Detail : ""));
            if (log) Console.Error.WriteLine("  ERROR " + e.SqlState + " " + e.MessageText);
        }
        catch (Exception e) when (e is not (IOException or SocketException))
        {
            w.Error(50000, 16, e.Message);
            if (log) Console.Error.WriteLine("  ERROR " + e);
        }
        return false;
    }

    Ctx NewCtx(List<Param> ps)
    {
        var ctx = new Ctx { Cat = cat, ScopeIdentity = scopeIdentity, RowCount = rowCount, InTransaction = tx != null };
        foreach (var p in ps) ctx.Params[p.Name] = p;
        return ctx;
    }

    // A batch: each statement in turn; the first error ends it. Within RPC the statements end
    // with DONEINPROC, otherwise with DONE.
    bool Execute(string sql, List<Param> ps, TdsWriter w, bool inProc)
    {
        if (log) Console.Error.WriteLine("T-SQL: " + sql.Replace("\r", "").Replace("\n", " "));
        List<List<Node>> stmts = null;
        if (!Guard(w, () => stmts = Translator.Split(sql)))
        {
            if (!inProc) w.Done(0xFD, 2, 0, 0);
            return false;
        }
        if (stmts.Count == 0 && !inProc) w.Done(0xFD, 0, 0, 0);
        byte token = inProc ? (byte)0xFF : (byte)0xFD;
        for (int i = 0; i < stmts.Count; i++)
        {
            int more = inProc || i < stmts.Count - 1 ? 1 : 0;
            int cmd = 0;
            long count = -1;
            bool ok = Guard(w, () => (cmd, count) = Savepoint(() => Statement(stmts[i], ps, w)));
            if (!ok) { if (!inProc) w.Done(0xFD, 2, 0, 0); return false; }
            w.Done(token, more | (count >= 0 ? 0x10 : 0), cmd, Math.Max(count, 0));
        }
        return true;
    }

    (int cmd, long count) Statement(List<Node> st, List<Param> ps, TdsWriter w)
    {
        string first = st[0].Text.ToUpperInvariant();
        string text = Translator.Emit(st).ToUpperInvariant();
        switch (first)
        {
            // USE only reports a database change, and later statements still go to the same
            // PostgreSQL database, while SQL Server switches databases. SET statements are
            // accepted and have no effect.
            case "USE": w.EnvChange(1, st.Count > 1 ? st[1].Text : "VDRS", "VDRS"); return (0, -1);
            case "SET": return (0, -1);
            case "BEGIN": Begin(w); return (CmdTran, -1);
            case "COMMIT": End(true, w); return (CmdTran, -1);
            case "ROLLBACK": End(false, w); return (CmdTran, -1);
            case "IF" when text.StartsWith("IF @@TRANCOUNT > 0 ROLLBACK"): End(false, w); return (CmdTran, -1);
            case "EXEC": case "EXECUTE": return (CmdExec, Exec(st, ps, w));
        }
        var ctx = NewCtx(ps);
        string sql = Translator.ToPg(st, ctx);
        string identityCol = null;
        if (first == "INSERT")
        {
            var names = st.Skip(1).SkipWhile(n => n.Is("INTO")).TakeWhile(n => n.Kind == K.Ident || n.Is(".")).Where(n => n.Kind == K.Ident).Select(n => n.Text).ToList();
            string table = names.Count >= 2 ? names[^2] + "." + names[^1] : names.Count == 1 ? "dbo." + names[0] : "";
            if (cat.Identity.TryGetValue(table, out identityCol)) sql += " RETURNING \"" + identityCol + "\"";
        }
        using var rd = Run(sql, ctx);
        long rows = 0;
        if (identityCol != null)
        {
            while (rd.Read()) { scopeIdentity = rd.GetValue(0); rows++; }
        }
        else if (rd.FieldCount > 0)
        {
            var cols = new List<(string, TdsType)>();
            for (int i = 0; i < rd.FieldCount; i++) cols.Add((rd.GetName(i) == "?column?" ? "" : rd.GetName(i), TypeOf(rd.GetDataTypeName(i))));
            w.ColMetadata(cols);
            while (rd.Read())
            {
                w.U8(0xD1);
                for (int i = 0; i < cols.Count; i++) w.Value(cols[i].Item2, Clr(rd.GetValue(i)));
                rows++;
            }
        }
        else rows = rd.RecordsAffected;
        rowCount = rows;
        int cmd = first switch { "INSERT" => CmdInsert, "UPDATE" => CmdUpdate, "DELETE" => CmdDelete, _ => CmdSelect };
        return (cmd, rows);
    }

    NpgsqlDataReader Run(string sql, Ctx ctx)
    {
        if (log) Console.Error.WriteLine("  PG: " + sql + (ctx.Used.Count > 0 ? "   -- " + string.Join(", ", ctx.Used.Select(p => Show(p.Value))) : ""));
        var cmd = new NpgsqlCommand(sql, pg, tx);
        foreach (var p in ctx.Used) cmd.Parameters.Add(PgParam(p));
        return cmd.ExecuteReader();
    }

    // Inside a transaction a savepoint keeps a failed statement from spoiling the rest of it,
    // as in SQL Server.
    T Savepoint<T>(Func<T> body)
    {
        var t = tx;
        if (t == null) return body();
        t.Save("stmt");
        try { var r = body(); if (tx == t) t.Release("stmt"); return r; }
        catch { if (tx == t) t.Rollback("stmt"); throw; }
    }

    // EXEC [@ret =] schema.proc @Arg = value [OUTPUT], ...  (LINQ to SQL's stored procedure call)
    long Exec(List<Node> st, List<Param> ps, TdsWriter w)
    {
        int i = 1;
        string retVar = null;
        if (st.Count > 3 && st[1].Kind == K.Param && st[2].Is("=")) { retVar = st[1].Text; i = 3; }
        var name = new List<string> { st[i++].Text };
        while (i + 1 < st.Count && st[i].Is(".")) { name.Add(st[i + 1].Text); i += 2; }
        var args = new List<(string, List<Node>, bool)>();
        foreach (var part in Translator.SplitCommas(st.Skip(i).ToList()).Where(p => p.Count > 0))
        {
            var a = part.ToList();
            bool output = a[^1].Is("OUTPUT") || a[^1].Is("OUT");
            if (output) a.RemoveAt(a.Count - 1);
            string argName = null;
            if (a.Count > 2 && a[0].Kind == K.Param && a[1].Is("=")) { argName = a[0].Text.TrimStart('@'); a = a.Skip(2).ToList(); }
            args.Add((argName, a, output));
        }
        var ctx = NewCtx(ps);
        CallProcedure(name, retVar, args, ctx, w, false);
        return -1;
    }

    // A procedure is a PostgreSQL function: its columns named like OUTPUT arguments go back into
    // the variables given for them, "ReturnValue" (or a single column named as the function) is
    // the return status.
    int CallProcedure(List<string> name, string retVar, List<(string name, List<Node> value, bool output)> args, Ctx ctx, TdsWriter w, bool topLevel)
    {
        if (name.Count == 1) name.Insert(0, "dbo");
        var sb = new StringBuilder("SELECT * FROM ");
        sb.Append(string.Join(".", name.Skip(name.Count - 2).Select(n => "\"" + n + "\""))).Append('(');
        for (int k = 0; k < args.Count; k++)
        {
            if (k > 0) sb.Append(", ");
            if (args[k].name != null) sb.Append('"').Append(args[k].name).Append("\" => ");
            sb.Append(Translator.ToPg(args[k].value, ctx));
        }
        sb.Append(')');
        int ret = 0;
        using (var rd = Run(sb.ToString(), ctx))
        {
            if (rd.Read())
            {
                for (int c = 0; c < rd.FieldCount; c++)
                {
                    string col = rd.GetName(c);
                    object v = Clr(rd.GetValue(c));
                    if (col.Equals("ReturnValue", StringComparison.OrdinalIgnoreCase) || col.Equals(name[^1], StringComparison.OrdinalIgnoreCase))
                    {
                        ret = v is DBNull ? 0 : Convert.ToInt32(v);
                        if (retVar != null && ctx.Params.TryGetValue(retVar, out var rp)) rp.Value = v;
                        continue;
                    }
                    var arg = args.FirstOrDefault(a => a.output && string.Equals(a.name, col, StringComparison.OrdinalIgnoreCase));
                    if (arg.value != null && arg.value.Count == 1 && arg.value[0].Kind == K.Param && ctx.Params.TryGetValue(arg.value[0].Text, out var op))
                        op.Value = v;
                }
            }
        }
        rowCount = 0;
        return ret;
    }

    // ---------------------------------------------------------------- types
    static NpgsqlParameter PgParam(Param p)
    {
        var t = p.Type;
        var v = p.Value;
        NpgsqlDbType type = t.Code switch
        {
            0x26 => t.MaxLen switch { 1 or 2 => NpgsqlDbType.Smallint, 4 => NpgsqlDbType.Integer, _ => NpgsqlDbType.Bigint },
            0x30 or 0x34 => NpgsqlDbType.Smallint,
            0x38 => NpgsqlDbType.Integer,
            0x7F => NpgsqlDbType.Bigint,
            0x68 or 0x32 => NpgsqlDbType.Boolean,
            0x6D or 0x3B or 0x3E => NpgsqlDbType.Double,
            0x6A or 0x6C or 0x6E or 0x3C or 0x7A => NpgsqlDbType.Numeric,
            0x6F or 0x3D or 0x3A or 0x2A or 0x2B => NpgsqlDbType.Timestamp,
            0x28 => NpgsqlDbType.Date,
            0x29 => NpgsqlDbType.Interval,
            0x24 => NpgsqlDbType.Uuid,
            0xF1 => NpgsqlDbType.Xml,
            0xA5 or 0xAD or 0x22 => NpgsqlDbType.Bytea,
            // char(n)/nchar(n) values come blank-padded; as bpchar they compare ignoring the
            // trailing blanks, as in SQL Server
            0xAF or 0xEF => NpgsqlDbType.Char,
            _ => NpgsqlDbType.Text,
        };
        if (v is DateTime d && type == NpgsqlDbType.Date) v = DateOnly.FromDateTime(d);
        return new NpgsqlParameter { NpgsqlDbType = type, Value = v ?? DBNull.Value };
    }

    // The TDS type that matches a PostgreSQL column type, e.g. "character(8)" -> NCHAR(8).
    static TdsType TypeOf(string pgType)
    {
        string baseName = pgType;
        var size = new List<int>();
        int open = pgType.IndexOf('(');
        if (open >= 0)
        {
            int close = pgType.IndexOf(')', open);
            size = pgType.Substring(open + 1, close - open - 1).Split(',').Select(int.Parse).ToList();
            baseName = pgType.Remove(open, close - open + 1);
        }
        switch (baseName)
        {
            case "smallint": return TdsType.Int(2);
            case "integer": return TdsType.Int(4);
            case "bigint": return TdsType.Int(8);
            case "boolean": return new TdsType { Code = 0x68, MaxLen = 1 };
            case "real": case "double precision": return new TdsType { Code = 0x6D, MaxLen = 8 };
            case "numeric":
            {
                byte prec = (byte)(size.Count > 0 ? Math.Min(size[0], 38) : 38), scale = (byte)(size.Count > 1 ? size[1] : size.Count > 0 ? 0 : 10);
                return new TdsType { Code = 0x6C, Prec = prec, Scale = scale, MaxLen = prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17 };
            }
            case "date":
            case "timestamp without time zone": case "timestamp with time zone":
            case "timestamp": case "timestamptz":
                return new TdsType { Code = 0x6F, MaxLen = 8 };
            case "uuid": return new TdsType { Code = 0x24, MaxLen = 16 };
            case "bytea": return new TdsType { Code = 0xA5, MaxLen = 0xFFFF };
            case "character": case "bpchar":
                return size.Count > 0 && size[0] <= 4000 ? new TdsType { Code = 0xEF, MaxLen = size[0] * 2 } : TdsType.NVarChar(0);
            case "character varying": return TdsType.NVarChar(size.Count > 0 ? size[0] : 0);
            default: return TdsType.NVarChar(0);
        }
    }

    static object Clr(object v) => v switch
    {
        DateTime d when d.Kind == DateTimeKind.Utc => d.ToLocalTime(),
        DateOnly d => d.ToDateTime(TimeOnly.MinValue),
        char c => c.ToString(),
        _ => v,
    };

    static string Show(object v) => v is string s ? "'" + (s.Length > 200 ? s.Substring(0, 200) + "..." : s) + "'" : v is DBNull || v == null ? "NULL" : v.ToString();
}
