// Stand-in for Microsoft SQL Server for the ElbeRel program: turns the T-SQL that the program
// and LINQ to SQL send into PostgreSQL, which does the work. Only the shapes those callers send
// are handled: [brackets], N'..', @params, TOP, CONVERT, ISNULL, GETDATE(), SCOPE_IDENTITY(),
// @@ROWCOUNT, DATEADD/DATEPART/DATEDIFF, LEN, CHARINDEX, COUNT (int in SQL Server), LIKE (case
// blind, as are = and <> between strings), bit columns compared with 0/1, + on strings,
// CROSS/OUTER APPLY.
using System.Text;

namespace SqlServerStandIn;

enum K { Word, Ident, Str, Num, Param, Op, Group }

class Node
{
    public K Kind;
    public string Text;
    public List<Node> Kids;
    public bool Stringy;        // yields a string, so a + next to it is a concatenation
    public Param P;             // the batch parameter this $n stands for

    public static Node W(string t) => new Node { Kind = K.Word, Text = t };
    public static Node O(string t) => new Node { Kind = K.Op, Text = t };
    public static Node G(List<Node> kids) => new Node { Kind = K.Group, Kids = kids };
    public bool Is(string word) => (Kind == K.Word || Kind == K.Op) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);

    public override string ToString() => Kind switch
    {
        K.Ident => "\"" + Text.Replace("\"", "\"\"") + "\"",
        K.Str => "'" + Text + "'",
        K.Group => "(" + Translator.Emit(Kids) + ")",
        _ => Text,
    };
}

// Column facts read from PostgreSQL's catalog, by column name.
class Catalog
{
    public HashSet<string> BoolColumns = new();
    public HashSet<string> StringColumns = new();
    public Dictionary<string, string> Identity = new();   // "schema.table" -> identity column
}

// What one statement needs to know: the batch's parameters and the session's last results.
class Ctx
{
    public Dictionary<string, Param> Params = new(StringComparer.OrdinalIgnoreCase);
    public List<Param> Used = new();
    public Catalog Cat;
    public object ScopeIdentity;
    public long RowCount;
    public bool InTransaction;
}

static class Translator
{
    // ---------------------------------------------------------------- lexing and statements
    public static List<Node> Lex(string s)
    {
        var flat = new List<Node>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
            if (c == '/' && At(s, i + 1) == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; continue; }
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder();
                i++;
                while (i < s.Length)
                {
                    if (s[i] == close) { if (At(s, i + 1) == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                flat.Add(new Node { Kind = K.Ident, Text = sb.ToString() });
                continue;
            }
            if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1) == '\''))
            {
                if (c != '\'') i++;
                int start = ++i;
                while (i < s.Length) { if (s[i] == '\'') { if (At(s, i + 1) == '\'') { i += 2; continue; } break; } i++; }
                flat.Add(new Node { Kind = K.Str, Text = s.Substring(start, i - start), Stringy = true });
                i++;
                continue;
            }
            if (c == '@')
            {
                int start = i++;
                while (i < s.Length && (s[i] == '@' || char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                flat.Add(new Node { Kind = K.Param, Text = s.Substring(start, i - start) });
                continue;
            }
            if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
            {
                int start = i;
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                flat.Add(new Node { Kind = K.Num, Text = s.Substring(start, i - start) });
                continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '#')
            {
                int start = i;
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                flat.Add(Node.W(s.Substring(start, i - start)));
                continue;
            }
            string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
            if (two is "<>" or "!=" or "<=" or ">=" or "||" or "::") { flat.Add(Node.O(two)); i += 2; continue; }
            flat.Add(Node.O(c.ToString()));
            i++;
        }
        int pos = 0;
        return Nest(flat, ref pos);
    }

    static char At(string s, int i) => i < s.Length ? s[i] : '\0';

    static List<Node> Nest(List<Node> flat, ref int pos)
    {
        var list = new List<Node>();
        while (pos < flat.Count)
        {
            var n = flat[pos++];
            if (n.Is("(")) { list.Add(Node.G(Nest(flat, ref pos))); continue; }
            if (n.Is(")")) return list;
            list.Add(n);
        }
        return list;
    }

    static readonly string[] StatementStarts =
        { "SELECT", "INSERT", "UPDATE", "DELETE", "EXEC", "EXECUTE", "DECLARE", "USE", "SET", "IF", "BEGIN", "COMMIT", "ROLLBACK", "WITH" };

    // T-SQL batches need no semicolons: a statement starts with its keyword at the top level.
    public static List<List<Node>> Split(string sql)
    {
        var result = new List<List<Node>>();
        List<Node> cur = null;
        foreach (var n in Lex(sql))
        {
            if (n.Is(";")) { cur = null; continue; }
            if (cur != null && cur.Count > 0 && n.Kind == K.Word && StartsStatement(n, cur)) cur = null;
            if (cur == null) { cur = new List<Node>(); result.Add(cur); }
            cur.Add(n);
        }
        return result;
    }

    static bool StartsStatement(Node n, List<Node> cur)
    {
        if (!StatementStarts.Any(n.Is)) return false;
        string first = cur[0].Text.ToUpperInvariant();
        if (first is "BEGIN" or "COMMIT" or "ROLLBACK") return true;
        if (first == "IF") return false;
        if (n.Is("SELECT")) return !(first is "SELECT" or "WITH") && first != "DECLARE";
        if (n.Is("SET")) return first != "UPDATE";
        if (n.Is("WITH")) return false;
        return true;
    }

    // ---------------------------------------------------------------- emitting
    public static string Emit(List<Node> nodes)
    {
        var sb = new StringBuilder();
        Node prev = null;
        foreach (var n in nodes)
        {
            bool tight = prev == null || prev.Is(".") || n.Is(".") || n.Is(",") || prev.Is("::") || n.Is("::")
                         || (n.Kind == K.Group && (prev.Kind == K.Word || prev.Kind == K.Ident) && !IsKeyword(prev));
            if (!tight) sb.Append(' ');
            sb.Append(n);
            prev = n;
        }
        return sb.ToString();
    }

    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "IN", "AS", "EXISTS", "AND", "OR", "ON", "FROM", "JOIN", "LATERAL", "VALUES", "WHERE", "NOT",
        "THEN", "ELSE", "WHEN", "CASE", "BY", "LIMIT", "SET", "INTO", "UNION", "ALL", "DISTINCT", "OVER",
    };

    static bool IsKeyword(Node n) => n.Kind == K.Word && Keywords.Contains(n.Text);

    public static List<List<Node>> SplitCommas(List<Node> nodes)
    {
        var parts = new List<List<Node>> { new() };
        foreach (var n in nodes) { if (n.Is(",")) parts.Add(new()); else parts[^1].Add(n); }
        return parts;
    }

    // ---------------------------------------------------------------- translation
    public static string ToPg(List<Node> stmt, Ctx ctx) => Emit(Tr(stmt, ctx));

    public static List<Node> Tr(List<Node> xs, Ctx ctx)
    {
        var o = new List<Node>();
        for (int i = 0; i < xs.Count; i++)
        {
            var n = xs[i];
            var next = i + 1 < xs.Count ? xs[i + 1] : null;
            bool call = next != null && next.Kind == K.Group;
            if (n.Kind == K.Group)
            {
                var grp = Group(Tr(n.Kids, ctx));
                if (o.Count > 0 && o[^1].Kind is K.Ident or K.Word && StringFunctions.Contains(o[^1].Text)) grp.Stringy = true;
                o.Add(grp);
                continue;
            }
            if (n.Kind == K.Param) { o.Add(ParamNode(n.Text, ctx)); continue; }
            if (n.Kind != K.Word) { o.Add(n.Kind == K.Ident ? Col(n, ctx) : n); continue; }

            string w = n.Text.ToUpperInvariant();
            if (call)
            {
                var args = next.Kids;
                // ISNULL becomes COALESCE, whose result type follows type precedence over all its
                // arguments, whereas SQL Server's ISNULL takes the first argument's type.
                // DATALENGTH becomes octet_length, which counts bytes of PostgreSQL text in the
                // database encoding rather than two bytes per nvarchar character.
                Node r = w switch
                {
                    "CONVERT" => Cast(Tr(SplitCommas(args)[1], ctx), SplitCommas(args)[0]),
                    "CAST" => CastAs(args, ctx),
                    "ISNULL" => Call("COALESCE", Tr(args, ctx)),
                    "GETDATE" or "SYSDATETIME" or "GETUTCDATE" => Now(w == "GETUTCDATE"),
                    "SCOPE_IDENTITY" => Identity(ctx),
                    "NEWID" => Call("gen_random_uuid", new()),
                    "COUNT" => Cast(new List<Node> { Call("COUNT", Tr(args, ctx)) }, new List<Node> { Node.W("int") }),
                    "COUNT_BIG" => Call("COUNT", Tr(args, ctx)),
                    "LEN" => Call("char_length", new() { Call("rtrim", new() { Cast(Tr(args, ctx), new() { Node.W("nvarchar") }) }) }),
                    "DATALENGTH" => Call("octet_length", Tr(args, ctx)),
                    "CHARINDEX" => CharIndex(SplitCommas(args), ctx),
                    "DATEADD" => DateAdd(SplitCommas(args), ctx),
                    "DATEPART" => DatePart(Unit(SplitCommas(args)[0]), Tr(SplitCommas(args)[1], ctx)),
                    "DATEDIFF" => DateDiff(SplitCommas(args), ctx),
                    "YEAR" or "MONTH" or "DAY" => DatePart(w.ToLowerInvariant(), Tr(args, ctx)),
                    _ => null,
                };
                if (r != null) { o.Add(r); i++; continue; }
                var g = Group(Tr(args, ctx));
                if (StringFunctions.Contains(w)) g.Stringy = true;
                o.Add(n); o.Add(g); i++;
                continue;
            }
            if (w == "CURRENT_TIMESTAMP") { o.Add(Now(false)); continue; }
            // The pattern is passed on unchanged, but PostgreSQL's ILIKE treats backslash as its
            // default escape and knows no [..] character classes, unlike SQL Server's LIKE.
            if (w == "LIKE") { o.Add(Node.W("ILIKE")); continue; }
            if ((w == "CROSS" || w == "OUTER") && next != null && next.Is("APPLY"))
            {
                // CROSS APPLY (..) AS t -> CROSS JOIN LATERAL (..) AS t ; OUTER APPLY adds ON TRUE
                o.Add(Node.W(w == "CROSS" ? "CROSS JOIN LATERAL" : "LEFT JOIN LATERAL"));
                i++;
                if (w == "OUTER")
                {
                    o.Add(Group(Tr(xs[i + 1].Kids, ctx)));
                    i++;
                    if (i + 1 < xs.Count && xs[i + 1].Is("AS")) { o.Add(xs[i + 1]); i++; }
                    if (i + 1 < xs.Count && xs[i + 1].Kind == K.Ident) { o.Add(xs[i + 1]); i++; }
                    o.Add(Node.W("ON TRUE"));
                }
                continue;
            }
            o.Add(n);
        }
        Top(o);
        Bits(o, ctx);
        Concat(o);
        CaseBlind(o);
        return o;
    }

    static readonly HashSet<string> StringFunctions = new(StringComparer.OrdinalIgnoreCase)
        { "DOCGETSYMBOL", "RTRIM", "LTRIM", "UPPER", "LOWER", "SUBSTRING", "REPLACE", "LEFT", "RIGHT", "REVERSE", "REPLICATE", "STR", "NCHAR", "CHAR", "SPACE", "STUFF" };

    static Node Group(List<Node> kids)
    {
        var g = Node.G(kids);
        g.Stringy = kids.Any(k => k.Stringy || k.Is("||"));
        return g;
    }

    static Node Call(string name, List<Node> args)
    {
        var g = Group(new List<Node> { Node.W(name), Group(args) });
        g.Stringy = name is "rtrim" or "COALESCE" && args.Any(a => a.Stringy);
        return g;
    }

    static Node ParamNode(string name, Ctx ctx)
    {
        string u = name.ToUpperInvariant();
        if (u == "@@ROWCOUNT") return new Node { Kind = K.Num, Text = ctx.RowCount.ToString() };
        // @@IDENTITY gives the same value as SCOPE_IDENTITY(), whereas SQL Server's @@IDENTITY
        // also sees identity values made in other scopes such as triggers.
        if (u == "@@IDENTITY") return Identity(ctx);
        // @@TRANCOUNT is only ever 0 or 1 here, whereas SQL Server counts each nested BEGIN
        // TRANSACTION.
        if (u == "@@TRANCOUNT") return new Node { Kind = K.Num, Text = ctx.InTransaction ? "1" : "0" };
        if (!ctx.Params.TryGetValue(name, out var p))
            throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
        int idx = ctx.Used.IndexOf(p);
        if (idx < 0) { ctx.Used.Add(p); idx = ctx.Used.Count - 1; }
        return new Node { Kind = K.Word, Text = "$" + (idx + 1), Stringy = p.Type.IsString, P = p };
    }

    static Node Col(Node ident, Ctx ctx) =>
        new Node { Kind = K.Ident, Text = ident.Text, Stringy = ctx.Cat.StringColumns.Contains(ident.Text) };

    static Node Identity(Ctx ctx) =>
        Cast(new List<Node> { ctx.ScopeIdentity == null ? Node.W("NULL") : new Node { Kind = K.Num, Text = ctx.ScopeIdentity.ToString() } },
             new List<Node> { Node.W("numeric"), Node.G(new List<Node> { new Node { Kind = K.Num, Text = "38" }, Node.O(","), new Node { Kind = K.Num, Text = "0" } }) });

    static Node Now(bool utc)
    {
        // The time is fixed when the statement is translated and is the same for GETDATE,
        // SYSDATETIME, GETUTCDATE (shifted to UTC) and CURRENT_TIMESTAMP. It sits on the 1/300 s
        // grid as whole milliseconds, whereas SQL Server evaluates these at execution and gives
        // SYSDATETIME datetime2 precision.
        var v = Tds.SqlNow();
        if (utc) v = v.ToUniversalTime();
        return Group(new List<Node> { Node.W("TIMESTAMP"), new Node { Kind = K.Str, Text = v.ToString("yyyy-MM-dd HH:mm:ss.fff") } });
    }

    // CAST(expr AS pgtype) from a T-SQL type written as tokens, e.g. NVarChar(MAX), Decimal(29,4).
    static Node Cast(List<Node> expr, List<Node> type)
    {
        string pg = PgType(type);
        var kids = new List<Node>(expr) { Node.W("AS"), Node.W(pg) };
        var g = Group(new List<Node> { Node.W("CAST"), Node.G(kids) });
        g.Stringy = pg == "text" || pg.StartsWith("character");
        return g;
    }

    static Node CastAs(List<Node> args, Ctx ctx)
    {
        int at = args.FindLastIndex(a => a.Is("AS"));
        return Cast(Tr(args.GetRange(0, at), ctx), args.GetRange(at + 1, args.Count - at - 1));
    }

    public static string PgType(List<Node> type)
    {
        string name = type[0].Text.ToLowerInvariant();
        var size = type.Count > 1 && type[1].Kind == K.Group ? type[1].Kids.Where(k => k.Kind == K.Num).Select(k => k.Text).ToList() : new List<string>();
        switch (name)
        {
            case "int": case "integer": return "integer";
            case "bigint": return "bigint";
            // tinyint widens to smallint, so SQL Server's 0 to 255 range for tinyint is not
            // enforced.
            case "smallint": case "tinyint": return "smallint";
            case "bit": return "boolean";
            case "decimal": case "numeric": return size.Count > 0 ? "numeric(" + string.Join(",", size) + ")" : "numeric(18,0)";
            case "money": case "smallmoney": return "numeric(19,4)";
            // float maps to double precision whatever its n, whereas SQL Server makes float(1) to
            // float(24) a 4-byte real.
            case "float": return "double precision";
            case "real": return "real";
            // datetime2 keeps only 3 fractional digits here, whereas SQL Server's datetime2
            // defaults to 7.
            case "datetime": case "smalldatetime": case "datetime2": return "timestamp(3)";
            case "date": return "date";
            case "time": return "time";
            case "uniqueidentifier": return "uuid";
            case "varbinary": case "binary": case "image": case "rowversion": case "timestamp": return "bytea";
            case "xml": return "xml";
            // Without a length, char and nchar become text, as nvarchar and varchar do below,
            // whereas in CAST and CONVERT SQL Server gives such types a length of 30.
            case "char": case "nchar": return size.Count > 0 ? "character(" + size[0] + ")" : "text";
            default: return "text";   // nvarchar, varchar, ntext, text, sysname, (MAX)
        }
    }

    static string Unit(List<Node> part)
    {
        string u = part[0].Text.ToLowerInvariant();
        return u switch
        {
            "yy" or "yyyy" or "year" => "year",
            "qq" or "q" or "quarter" => "quarter",
            "mm" or "m" or "month" => "month",
            "dy" or "y" or "dayofyear" => "doy",
            "dd" or "d" or "day" => "day",
            "wk" or "ww" or "week" => "week",
            "dw" or "weekday" => "dow",
            "hh" or "hour" => "hour",
            "mi" or "n" or "minute" => "minute",
            "ss" or "s" or "second" => "second",
            "ms" or "millisecond" => "millisecond",
            _ => u,
        };
    }

    static Node Num(string s) => new Node { Kind = K.Num, Text = s };
    static Node Lit(string s) => new Node { Kind = K.Str, Text = s };

    // DATEADD(unit, n, d) -> (d + (n) * INTERVAL '1 unit')
    static Node DateAdd(List<List<Node>> a, Ctx ctx)
    {
        string u = Unit(a[0]);
        string interval = u switch { "quarter" => "3 months", "doy" or "dow" => "1 day", "week" => "7 days", _ => "1 " + u };
        var g = Group(new List<Node> { Group(Tr(a[2], ctx)), Node.O("+"), Group(Tr(a[1], ctx)), Node.O("*"), Node.W("INTERVAL"), Lit(interval) });
        // The result is always cast to timestamp(3), whereas SQL Server's DATEADD returns the type
        // of its date argument, so a date input comes back with a time part here.
        return Cast(new List<Node> { g }, new List<Node> { Node.W("datetime") });
    }

    // DATEPART(unit, d) -> integer part
    static Node DatePart(string u, List<Node> d)
    {
        var dg = Group(d);
        // Sunday is 1, as under SQL Server's default DATEFIRST of 7, but a SET DATEFIRST is not
        // taken into account, unlike in SQL Server.
        if (u == "dow") return Group(new List<Node> { Cast(new List<Node> { Call("date_part", new() { Lit("dow"), Node.O(","), dg }) }, new() { Node.W("int") }), Node.O("+"), Num("1") });
        if (u == "millisecond")
            return Group(new List<Node> { Cast(new List<Node> { Call("floor", new() { Call("date_part", new() { Lit("milliseconds"), Node.O(","), dg }) }) }, new() { Node.W("int") }), Node.O("%"), Num("1000") });
        // For week this is PostgreSQL's ISO week, whereas SQL Server's DATEPART(week) counts from
        // the week containing January 1.
        return Cast(new List<Node> { Call("floor", new() { Call("date_part", new() { Lit(u), Node.O(","), dg }) }) }, new() { Node.W("int") });
    }

    // DATEDIFF(unit, a, b): boundaries crossed from a to b.
    static Node DateDiff(List<List<Node>> a, Ctx ctx)
    {
        string u = Unit(a[0]);
        var x = Tr(a[1], ctx);
        var y = Tr(a[2], ctx);
        Node Diff(string part) => Group(new List<Node> { DatePart(part, y), Node.O("-"), DatePart(part, x) });
        if (u == "year") return Diff("year");
        if (u == "month") return Group(new List<Node> { Diff("year"), Node.O("*"), Num("12"), Node.O("+"), Diff("month") });
        if (u == "day" || u == "doy" || u == "dow")
            return Group(new List<Node> { Cast(y, new() { Node.W("date") }), Node.O("-"), Cast(x, new() { Node.W("date") }) });
        string trunc = u == "millisecond" ? "milliseconds" : u;
        // Week differences count the Monday boundaries that date_trunc gives, whereas SQL Server's
        // DATEDIFF(week) counts Sunday boundaries.
        double per = u switch { "hour" => 3600, "minute" => 60, "second" => 1, "millisecond" => 0.001, "week" => 604800, _ => 86400 };
        Node Epoch(List<Node> v) => Call("date_part", new() { Lit("epoch"), Node.O(","), Call("date_trunc", new() { Lit(trunc), Node.O(","), Group(v) }) });
        return Cast(new List<Node> { Call("round", new() { Group(new List<Node> { Epoch(y), Node.O("-"), Epoch(x) }), Node.O("/"), Num(per.ToString(System.Globalization.CultureInfo.InvariantCulture)) }) },
                    new() { Node.W("bigint") });
    }

    // CHARINDEX(find, text[, start]) -> strpos(text, find), 1-based like SQL Server.
    static Node CharIndex(List<List<Node>> a, Ctx ctx)
    {
        var find = Tr(a[0], ctx);
        var text = Tr(a[1], ctx);
        // strpos is case sensitive, unlike CHARINDEX under SQL Server's case-insensitive
        // collation.
        if (a.Count < 3) return Call("strpos", new List<Node> { Group(text), Node.O(","), Group(find) });
        var start = Group(Tr(a[2], ctx));
        // strpos(substr(text, start), find) shifted back; 0 stays 0
        var pos = Call("strpos", new List<Node> { Call("substr", new() { Group(text), Node.O(","), start }), Node.O(","), Group(find) });
        return Group(new List<Node> { Node.W("CASE WHEN"), pos, Node.W("= 0 THEN 0 ELSE"), pos, Node.O("+"), start, Node.W("- 1 END") });
    }

    // SELECT [DISTINCT] TOP (n) ... -> SELECT [DISTINCT] ... LIMIT n, at this nesting level.
    static void Top(List<Node> o)
    {
        for (int i = 0; i < o.Count; i++)
        {
            if (!o[i].Is("SELECT")) continue;
            int j = i + 1;
            if (j < o.Count && o[j].Is("DISTINCT")) j++;
            if (j + 1 >= o.Count || !o[j].Is("TOP")) continue;
            var n = o[j + 1];
            o.RemoveRange(j, 2);
            int end = i + 1;
            while (end < o.Count && !(o[end].Is("UNION") || o[end].Is("EXCEPT") || o[end].Is("INTERSECT"))) end++;
            o.Insert(end, Node.W("LIMIT"));
            o.Insert(end + 1, n);
        }
    }

    // A bit column compared with 0 or 1, or with an int parameter (LINQ to SQL sends bool? that
    // way): PostgreSQL's boolean wants true/false.
    static void Bits(List<Node> o, Ctx ctx)
    {
        for (int i = 1; i + 1 < o.Count; i++)
        {
            if (!(o[i].Is("=") || o[i].Is("<>") || o[i].Is("!="))) continue;
            int k = i + 1;
            while (k + 2 < o.Count && o[k + 1].Is(".")) k += 2;
            if (o[i - 1].Kind == K.Ident && ctx.Cat.BoolColumns.Contains(o[i - 1].Text)) o[i + 1] = AsBool(o[i + 1]);
            else if (o[k].Kind == K.Ident && ctx.Cat.BoolColumns.Contains(o[k].Text)) o[i - 1] = AsBool(o[i - 1]);
        }
    }

    static Node AsBool(Node n)
    {
        if (n.Kind == K.Num && n.Text is "0" or "1") return Node.W(n.Text == "1" ? "true" : "false");
        if (n.P != null && n.P.Type.Code is not (0x68 or 0x32)) return Node.G(new List<Node> { n, Node.O("<>"), Num("0") });
        return n;
    }

    // + between strings is || in PostgreSQL.
    static void Concat(List<Node> o)
    {
        for (int i = 1; i + 1 < o.Count; i++)
        {
            if (!o[i].Is("+")) continue;
            int k = i + 1;
            while (k + 2 < o.Count && o[k + 1].Is(".")) k += 2;     // right operand "t0"."Col": look at Col
            var right = o[k].Kind is K.Word or K.Ident && k + 1 < o.Count && o[k + 1].Kind == K.Group ? o[k + 1] : o[k];
            if (o[i - 1].Stringy || right.Stringy) o[i] = Node.O("||");
        }
    }
    // SQL Server (collation CI_AS) compares strings case blind and ignoring trailing blanks:
    // a = b between strings becomes rtrim(lower(a)) = rtrim(lower(b)). Not in an UPDATE's SET.
    static void CaseBlind(List<Node> o)
    {
        int set = o.Count > 0 && o[0].Is("UPDATE") ? o.FindIndex(n => n.Is("SET")) : -1;
        int where = set >= 0 ? o.FindIndex(set, n => n.Is("WHERE")) : -1;
        // Only =, <> and != are rewritten, so IN, ORDER BY, GROUP BY, DISTINCT and < or >
        // comparisons keep PostgreSQL's case-sensitive comparison, whereas SQL Server's CI
        // collation ignores case in all of them.
        for (int i = 1; i + 1 < o.Count; i++)
        {
            if (!(o[i].Is("=") || o[i].Is("<>") || o[i].Is("!="))) continue;
            if (set >= 0 && i > set && (where < 0 || i < where)) continue;
            int a = i - 1;
            while (a >= 2 && o[a - 1].Is(".") && o[a - 2].Kind == K.Ident) a -= 2;
            if (o[i - 1].Kind == K.Group && a >= 1 && o[a - 1].Kind is K.Ident or K.Word && !IsKeyword(o[a - 1])) a--;
            int b = i + 1;
            while (b + 2 < o.Count && o[b + 1].Is(".") && o[b + 2].Kind == K.Ident) b += 2;
            if (o[b].Kind is K.Ident or K.Word && !IsKeyword(o[b]) && b + 1 < o.Count && o[b + 1].Kind == K.Group) b++;
            bool left = o[i - 1].Stringy, right = o[b].Stringy || o[i + 1].Stringy;
            if (!left && !right) continue;
            var l = Call("rtrim", new List<Node> { Call("lower", o.GetRange(a, i - a)) });
            var r = Call("rtrim", new List<Node> { Call("lower", o.GetRange(i + 1, b - i)) });
            o.RemoveRange(i + 1, b - i);
            o.Insert(i + 1, r);
            o.RemoveRange(a, i - a);
            o.Insert(a, l);
            i = a + 1;
        }
    }
}

class SqlError : Exception
{
    public int Number;
    public SqlError(int number, string message) : base(message) { Number = number; }
}
