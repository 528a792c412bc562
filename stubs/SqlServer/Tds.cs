// Stand-in for Microsoft SQL Server for the ElbeRel program: the TDS wire format (MS-TDS, as
// spoken by SQL Server 2008 / TDS 7.3) that the program's SqlClient expects. The work itself is
// handed on to PostgreSQL by Session.cs.
using System.Buffers.Binary;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

// One TDS type as it appears in COLMETADATA, RPC parameters and RETURNVALUE.
class TdsType
{
    public byte Code;          // 0x26 INTN, 0x68 BITN, 0x6D FLTN, 0x6F DATETIMN, 0x6C NUMERICN, 0x24 GUID, 0xE7 NVARCHAR ...
    public int MaxLen;         // byte length; 0xFFFF for (MAX) = PLP
    public byte Prec, Scale;
    public byte[] Collation = Tds.DefaultCollation;

    public bool IsPlp => MaxLen == 0xFFFF && (Code == 0xE7 || Code == 0xA7 || Code == 0xA5 || Code == 0xEF || Code == 0xAF || Code == 0xAD) || Code == 0xF1;
    public bool IsString => Code is 0xE7 or 0xEF or 0xA7 or 0xAF or 0x63 or 0x23 or 0xF1 or 0x2F or 0x27;
    public bool IsUnicode => Code is 0xE7 or 0xEF or 0x63 or 0xF1;

    public static TdsType Int(int len) => new TdsType { Code = 0x26, MaxLen = len };
    public static TdsType NVarChar(int chars) => new TdsType { Code = 0xE7, MaxLen = chars > 4000 || chars <= 0 ? 0xFFFF : chars * 2 };
}

class Param
{
    public string Name;
    public bool Output;
    public TdsType Type;
    public object Value;       // DBNull.Value for NULL
    public int Ordinal;
}

static class Tds
{
    // Polish_CI_AS: LCID 0x0415, IgnoreCase|IgnoreKana|IgnoreWidth, sort id 0 (code page 1250).
    public static readonly byte[] DefaultCollation = { 0x15, 0x04, 0xD0, 0x00, 0x00 };
    static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);

    static Tds() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); }

    public static Encoding CodePage(byte[] collation)
    {
        int lcid = collation == null ? 0 : (collation[0] | collation[1] << 8 | (collation[2] & 0x0F) << 16);
        // Only LCID 0x0415 gets code page 1250. Every other collation, and a null one, gets 1252,
        // whereas SQL Server takes the code page from each collation's own locale and sort id.
        return Encoding.GetEncoding(lcid == 0x0415 ? 1250 : 1252);
    }

    // ---- SQL Server datetime: days since 1900-01-01 and 1/300 s ticks; kept as whole ms ----
    public static DateTime FromSqlDateTime(int days, uint ticks) =>
        SqlEpoch.AddDays(days).AddTicks((long)(ticks / 0.3 + 0.5) * TimeSpan.TicksPerMillisecond);

    public static (int days, uint ticks) ToSqlDateTime(DateTime v)
    {
        int days = (int)(v.Date - SqlEpoch).TotalDays;
        uint ticks = (uint)(v.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3 + 0.5);
        if (ticks >= 300u * 86400) { days++; ticks = 0; }
        return (days, ticks);
    }

    // DateTime.Now as SQL Server's GETDATE() would give it (on the 1/300 s grid).
    public static DateTime SqlNow()
    {
        var (d, t) = ToSqlDateTime(DateTime.Now);
        return FromSqlDateTime(d, t);
    }
}

// Reads the payload of client requests.
class TdsReader
{
    readonly byte[] b;
    public int Pos;
    public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }
    public bool End => Pos >= b.Length;
    public byte U8() => b[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
    public uint U32() { var v = BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
    public ulong U64() { var v = BinaryPrimitives.ReadUInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var v = b.AsSpan(Pos, n).ToArray(); Pos += n; return v; }
    public string UStr(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarChar() => UStr(U8());
    public string USVarChar() => UStr(U16());

    /// <summary>
    /// The ALL_HEADERS block is stepped over by its total length and nothing in it is parsed,
    /// whereas SQL Server reads the transaction descriptor from it.
    /// </summary>
    public void SkipAllHeaders() { int total = I32(); Pos += total - 4; }

    byte[] Plp()
    {
        ulong total = U64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (uint len = U32(); len != 0; len = U32()) ms.Write(Bytes((int)len));
        return ms.ToArray();
    }

    public TdsType TypeInfo()
    {
        var t = new TdsType { Code = U8() };
        switch (t.Code)
        {
            case 0x30: case 0x32: t.MaxLen = 1; break;                      // INT1, BIT
            case 0x34: t.MaxLen = 2; break;                                  // INT2
            case 0x38: case 0x3A: case 0x3B: case 0x7A: t.MaxLen = 4; break; // INT4, DATETIM4, FLT4, MONEY4
            case 0x3C: case 0x3D: case 0x3E: case 0x7F: t.MaxLen = 8; break; // MONEY, DATETIME, FLT8, INT8
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.MaxLen = U8(); break;
            case 0x6A: case 0x6C: t.MaxLen = U8(); t.Prec = U8(); t.Scale = U8(); break;
            case 0x28: break;                                                // DATE
            case 0x29: case 0x2A: case 0x2B: t.Scale = U8(); break;          // TIME, DATETIME2, DATETIMEOFFSET
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: t.MaxLen = U16(); t.Collation = Bytes(5); break;
            case 0xA5: case 0xAD: t.MaxLen = U16(); break;
            case 0x63: case 0x23: t.MaxLen = I32(); t.Collation = Bytes(5); break;
            case 0x22: t.MaxLen = I32(); break;
            case 0xF1: if (U8() != 0) { BVarChar(); BVarChar(); USVarChar(); } break;
            default: throw new NotSupportedException("TDS type 0x" + t.Code.ToString("X2"));
        }
        return t;
    }

    public object Value(TdsType t)
    {
        int len;
        switch (t.Code)
        {
            case 0x30: return (short)U8();
            case 0x32: return U8() != 0;
            case 0x34: return (short)U16();
            case 0x38: return I32();
            case 0x7F: return (long)U64();
            case 0x3B: return (double)BitConverter.Int32BitsToSingle(I32());
            case 0x3E: return BitConverter.Int64BitsToDouble((long)U64());
            case 0x3D: { int d = I32(); return Tds.FromSqlDateTime(d, U32()); }
            case 0x3A: { int d = U16(); return new DateTime(1900, 1, 1).AddDays(d).AddMinutes(U16()); }
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: case 0x6A: case 0x6C: case 0x6E:
                len = U8();
                if (len == 0) return DBNull.Value;
                if (t.Code == 0x26) return len switch { 1 => (short)U8(), 2 => (short)U16(), 4 => I32(), _ => (object)(long)U64() };
                if (t.Code == 0x68) return U8() != 0;
                if (t.Code == 0x6D) return len == 4 ? BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble((long)U64());
                if (t.Code == 0x6F && len == 4) { int d = U16(); return new DateTime(1900, 1, 1).AddDays(d).AddMinutes(U16()); }
                if (t.Code == 0x6F) { int d = I32(); return Tds.FromSqlDateTime(d, U32()); }
                if (t.Code == 0x24) return new Guid(Bytes(16));
                if (t.Code == 0x6E) return len == 4 ? I32() / 10000m : (decimal)((long)U32() << 32 | U32()) / 10000m;
                bool positive = U8() == 1;
                var mag = new BigInteger(Bytes(len - 1), isUnsigned: true);
                decimal v = (decimal)mag / (decimal)BigInteger.Pow(10, t.Scale);
                return positive ? v : -v;
            case 0x28:
                if (U8() == 0) return DBNull.Value;
                return DateTime.MinValue.AddDays(U8() | U8() << 8 | U8() << 16);
            case 0x29: case 0x2A: case 0x2B:
            {
                len = U8();
                if (len == 0) return DBNull.Value;
                int tl = t.Scale <= 2 ? 3 : t.Scale <= 4 ? 4 : 5;
                ulong time = 0;
                for (int i = 0; i < tl; i++) time |= (ulong)U8() << (8 * i);
                long ticks = (long)time * (long)Math.Pow(10, 7 - t.Scale);
                if (t.Code == 0x29) return new TimeSpan(ticks);
                var date = DateTime.MinValue.AddDays(U8() | U8() << 8 | U8() << 16).AddTicks(ticks);
                if (t.Code == 0x2B) { short off = (short)U16(); return date.AddMinutes(off); }
                return date;
            }
            case 0x63: case 0x23: case 0x22:
                len = I32();
                if (len == -1) return DBNull.Value;
                return Decode(t, Bytes(len));
            case 0xF1:
                return Decode(t, Plp()) ?? (object)DBNull.Value;
            default:
                if (t.IsPlp) return Decode(t, Plp()) ?? (object)DBNull.Value;
                len = U16();
                if (len == 0xFFFF) return DBNull.Value;
                return Decode(t, Bytes(len));
        }
    }

    static object Decode(TdsType t, byte[] raw)
    {
        if (raw == null) return null;
        if (!t.IsString) return raw;
        return t.IsUnicode ? Encoding.Unicode.GetString(raw) : Tds.CodePage(t.Collation).GetString(raw);
    }
}

// Builds the token stream of a response; Session sends it split into packets.
class TdsWriter
{
    public readonly MemoryStream Ms = new MemoryStream();
    public void U8(int v) => Ms.WriteByte((byte)v);
    public void U16(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)v); Ms.Write(s); }
    public void I32(int v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(s, v); Ms.Write(s); }
    public void U32(uint v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(s, v); Ms.Write(s); }
    public void U64(ulong v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteUInt64LittleEndian(s, v); Ms.Write(s); }
    public void Bytes(byte[] v) => Ms.Write(v);
    public void UStr(string s) => Ms.Write(Encoding.Unicode.GetBytes(s));
    public void BVarChar(string s) { if (s.Length > 255) s = s.Substring(0, 255); U8(s.Length); UStr(s); }
    public void USVarChar(string s) { U16(s.Length); UStr(s); }

    // A token with a 2-byte length in front of its body.
    void Sized(byte token, Action<TdsWriter> body)
    {
        var inner = new TdsWriter();
        body(inner);
        U8(token);
        U16((int)inner.Ms.Length);
        Ms.Write(inner.Ms.ToArray());
    }

    public void EnvChange(int type, byte[] newValue, byte[] oldValue) => Sized(0xE3, w =>
    {
        w.U8(type);
        w.U8(newValue.Length); w.Bytes(newValue);
        w.U8(oldValue.Length); w.Bytes(oldValue);
    });

    public void EnvChange(int type, string newValue, string oldValue) => Sized(0xE3, w =>
    {
        w.U8(type); w.BVarChar(newValue); w.BVarChar(oldValue);
    });

    public void LoginAck() => Sized(0xAD, w =>
    {
        w.U8(1);                                   // SQL_TSQL
        w.Bytes(new byte[] { 0x73, 0x0B, 0x00, 0x03 }); // TDS 7.3B: SQL Server 2008
        w.BVarChar("Microsoft SQL Server");
        w.Bytes(new byte[] { 10, 0, 0x06, 0x40 });  // 10.0.1600
    });

    public void Error(int number, byte severity, string message) => Sized(severity > 10 ? (byte)0xAA : (byte)0xAB, w =>
    {
        // The state byte is always 1, whereas SQL Server sends the state the error was raised
        // with.
        w.I32(number); w.U8(1); w.U8(severity);
        w.USVarChar(message.Length > 4000 ? message.Substring(0, 4000) : message);
        // The server name is fixed, the procedure name is empty and the line number is always 1,
        // whereas SQL Server reports its instance name and the procedure and line that raised the
        // error.
        w.BVarChar("VDRS-STANDIN"); w.BVarChar(""); w.I32(1);
    });

    // DONE (0xFD), DONEPROC (0xFE), DONEINPROC (0xFF). status: 1 more, 2 error, 0x10 count, 0x20 attention.
    public void Done(byte token, int status, int curCmd, long rows)
    {
        U8(token); U16(status); U16(curCmd); U64((ulong)rows);
    }

    public void ReturnStatus(int v) { U8(0x79); I32(v); }

    public void ReturnValue(Param p)
    {
        U8(0xAC);
        U16(p.Ordinal);
        BVarChar(p.Name);
        U8(1);
        U32(0); U16(0);
        TypeInfo(p.Type);
        Value(p.Type, p.Value);
    }

    public void ColMetadata(IList<(string name, TdsType type)> cols)
    {
        U8(0x81);
        U16(cols.Count);
        foreach (var (name, type) in cols)
        {
            // Every column goes out with user type 0 and the nullable flag set, whatever the
            // PostgreSQL column allows, whereas SQL Server sets these flags per column and leaves
            // nullable clear for NOT NULL columns.
            U32(0);                 // user type
            U16(0x0001);            // nullable
            TypeInfo(type);
            BVarChar(name);
        }
    }

    public void TypeInfo(TdsType t)
    {
        U8(t.Code);
        switch (t.Code)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: U8(t.MaxLen); break;
            case 0x6A: case 0x6C: U8(t.MaxLen); U8(t.Prec); U8(t.Scale); break;
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: U16(t.MaxLen); Bytes(t.Collation); break;
            case 0xA5: case 0xAD: U16(t.MaxLen); break;
            case 0x28: break;
            case 0x29: case 0x2A: case 0x2B: U8(t.Scale); break;
            // Fixed-length codes such as INT4 or DATETIME, the TEXT, NTEXT and IMAGE codes, and
            // XML are not written and throw here, though SQL Server describes NOT NULL columns
            // with the fixed-length types.
            default: throw new NotSupportedException("TDS type 0x" + t.Code.ToString("X2"));
        }
    }

    public void Value(TdsType t, object v)
    {
        bool isNull = v == null || v is DBNull;
        switch (t.Code)
        {
            case 0x26:
                if (isNull) { U8(0); return; }
                U8(t.MaxLen);
                long l = Convert.ToInt64(v);
                if (t.MaxLen == 1) U8((int)l); else if (t.MaxLen == 2) U16((int)l); else if (t.MaxLen == 4) I32((int)l); else U64((ulong)l);
                return;
            case 0x68:
                if (isNull) { U8(0); return; }
                U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); return;
            case 0x6D:
                if (isNull) { U8(0); return; }
                U8(8); U64((ulong)BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); return;
            case 0x6F:
                if (isNull) { U8(0); return; }
                var (days, ticks) = Tds.ToSqlDateTime(Convert.ToDateTime(v));
                U8(8); I32(days); U32(ticks); return;
            case 0x28:
                if (isNull) { U8(0); return; }
                int dd = (int)(Convert.ToDateTime(v).Date - DateTime.MinValue).TotalDays;
                U8(3); U8(dd & 0xFF); U8(dd >> 8 & 0xFF); U8(dd >> 16); return;
            case 0x24:
                if (isNull) { U8(0); return; }
                U8(16); Bytes(v is Guid g ? g.ToByteArray() : Guid.Parse(v.ToString()).ToByteArray()); return;
            case 0x6A: case 0x6C:
            {
                if (isNull) { U8(0); return; }
                decimal d = Convert.ToDecimal(v);
                if (t.Scale <= 28) d = Math.Round(d, t.Scale, MidpointRounding.AwayFromZero);
                int[] bits = decimal.GetBits(d);
                var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                mag *= BigInteger.Pow(10, t.Scale - (bits[3] >> 16 & 0xFF));
                U8(t.MaxLen); U8(d < 0 ? 0 : 1);
                var bytes = new byte[t.MaxLen - 1];
                mag.ToByteArray(isUnsigned: true).AsSpan().CopyTo(bytes);
                Bytes(bytes);
                return;
            }
        }
        // Strings and binaries.
        byte[] raw = null;
        if (!isNull)
            raw = v is byte[] bb ? bb
                : t.IsUnicode ? Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))
                : t.IsString ? Tds.CodePage(t.Collation).GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))
                : Encoding.UTF8.GetBytes(v.ToString());
        if (t.IsPlp)
        {
            if (raw == null) { U64(ulong.MaxValue); return; }
            U64((ulong)raw.Length);
            if (raw.Length > 0) { U32((uint)raw.Length); Bytes(raw); }
            U32(0);
        }
        else
        {
            if (raw == null) { U16(0xFFFF); return; }
            U16(raw.Length); Bytes(raw);
        }
    }
}
