// Stand-in for SQL Server used under Mono: speaks the part of TDS 7.4 that Mono's SqlClient uses and hands every call to MariaDB.
// This file: a TDS TYPE_INFO and the reading and writing of values in it.
using System.Data.SqlTypes;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

/// <summary>The TDS type of a column, parameter or output value.</summary>
class Col
{
    public byte Type;
    public int MaxLen;
    public byte Prec, Scale;
    public string Name = "";

    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);
    static readonly Encoding Ansi = Encoding.GetEncoding(1252);
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public Col() { }

    public Col(byte type, int maxLen, string name = "")
    {
        Type = type;
        MaxLen = maxLen;
        Name = name;
    }

    bool Short => Type is 0xA5 or 0xAD or 0xA7 or 0xAF or 0xE7 or 0xEF;
    bool Long => Type is 0x22 or 0x23 or 0x63;
    bool Plp => Short && MaxLen == 0xFFFF;
    bool Binary => Type is 0xA5 or 0xAD or 0x22;
    bool Unicode => Type is 0xE7 or 0xEF or 0x63;
    bool HasCollation => Type is 0xA7 or 0xAF or 0xE7 or 0xEF or 0x23 or 0x63;

    /// <summary>Reads a TYPE_INFO as the client sends it for an RPC parameter.</summary>
    public static Col Read(BinaryReader r)
    {
        var c = new Col { Type = r.ReadByte() };
        switch (c.Type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                c.MaxLen = r.ReadByte();
                break;
            case 0x6A: case 0x6C:
                c.MaxLen = r.ReadByte();
                c.Prec = r.ReadByte();
                c.Scale = r.ReadByte();
                break;
            default:
                if (c.Short) c.MaxLen = r.ReadUInt16();
                else if (c.Long) c.MaxLen = r.ReadInt32();
                else throw new NotSupportedException($"TDS type 0x{c.Type:X2} is not supported by the stand-in");
                break;
        }
        // The collation the client sends is discarded here, and every varchar value is decoded
        // with code page 1252. SQL Server instead uses the code page of the collation it is given.
        if (c.HasCollation) r.ReadBytes(5);
        return c;
    }

    /// <summary>Reads a parameter value; text, ntext and image then turn into their (max) kinds for sending back.</summary>
    public object ReadValue(BinaryReader r)
    {
        byte[] b;
        if (Plp) b = ReadPlp(r);
        else if (Long) { int n = r.ReadInt32(); b = n < 0 ? null : r.ReadBytes(n); }
        else if (Short) { int n = r.ReadUInt16(); b = n == 0xFFFF ? null : r.ReadBytes(n); }
        else { int n = r.ReadByte(); b = n == 0 ? null : r.ReadBytes(n); }
        object v = b == null ? DBNull.Value : Decode(b);
        if (Long)
        {
            Type = Type == 0x22 ? (byte)0xA5 : Type == 0x23 ? (byte)0xA7 : (byte)0xE7;
            MaxLen = 0xFFFF;
        }
        return v;
    }

    static byte[] ReadPlp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = r.ReadInt32()) > 0; ) ms.Write(r.ReadBytes(n));
        return ms.ToArray();
    }

    object Decode(byte[] b)
    {
        switch (Type)
        {
            case 0x26:
                return b.Length switch { 1 => b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => (object)BitConverter.ToInt64(b) };
            case 0x68:
                return b[0] != 0;
            case 0x6D:
                return b.Length == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
            case 0x6E:
                return (b.Length == 4 ? BitConverter.ToInt32(b) : (long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m;
            case 0x6F:
                return b.Length == 4
                    ? Epoch.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                    : Epoch.AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
            case 0x6A: case 0x6C:
                Array.Resize(ref b, 17);
                if (BitConverter.ToInt32(b, 13) != 0) throw new OverflowException("decimal parameter too large");
                return new decimal(BitConverter.ToInt32(b, 1), BitConverter.ToInt32(b, 5), BitConverter.ToInt32(b, 9), b[0] == 0, Scale);
            case 0x24:
                return new Guid(b);
            default:
                return Binary ? b : (Unicode ? Encoding.Unicode : Ansi).GetString(b);
        }
    }

    public void WriteType(BinaryWriter w)
    {
        w.Write(Type);
        if (Short) w.Write((ushort)MaxLen);
        else w.Write((byte)MaxLen);
        if (Type is 0x6A or 0x6C)
        {
            w.Write(Prec);
            w.Write(Scale);
        }
        // Every character type is reported with this one fixed collation, whereas SQL Server
        // reports each column's own collation.
        if (HasCollation) w.Write(Collation);
    }

    /// <summary>Writes a value converted to this type (as a ROW or RETURNVALUE value).</summary>
    public void WriteValue(BinaryWriter w, object v)
    {
        if (v is null or DBNull)
        {
            if (Plp) w.Write(ulong.MaxValue);
            else if (Short) w.Write((ushort)0xFFFF);
            else w.Write((byte)0);
            return;
        }
        byte[] b;
        switch (Type)
        {
            case 0x26:
                b = MaxLen switch
                {
                    1 => new[] { Convert.ToByte(v) },
                    2 => BitConverter.GetBytes(Convert.ToInt16(v)),
                    4 => BitConverter.GetBytes(Convert.ToInt32(v)),
                    _ => BitConverter.GetBytes(Convert.ToInt64(v)),
                };
                break;
            case 0x68:
                b = new[] { (byte)(Convert.ToBoolean(v) ? 1 : 0) };
                break;
            case 0x6D:
                b = MaxLen == 4 ? BitConverter.GetBytes(Convert.ToSingle(v)) : BitConverter.GetBytes(Convert.ToDouble(v));
                break;
            case 0x6E:
                long m = (long)Math.Round(Convert.ToDecimal(v) * 10000);
                b = MaxLen == 4 ? BitConverter.GetBytes(checked((int)m)) : [.. BitConverter.GetBytes((int)(m >> 32)), .. BitConverter.GetBytes((uint)m)];
                break;
            case 0x6F:
                var d = Convert.ToDateTime(v is byte[] x ? Encoding.UTF8.GetString(x) : v, Inv);
                long t = (long)Math.Round(d.TimeOfDay.Ticks * 3 / 100000.0);
                int days = (d.Date - Epoch).Days + (int)(t / 25920000);
                b = [.. BitConverter.GetBytes(days), .. BitConverter.GetBytes((uint)(t % 25920000))];
                break;
            case 0x6A: case 0x6C:
                var sd = SqlDecimal.ConvertToPrecScale(new SqlDecimal(Convert.ToDecimal(v)), Prec, Scale);
                b = [(byte)(sd.IsPositive ? 1 : 0), .. sd.Data.SelectMany(BitConverter.GetBytes).Take(MaxLen - 1)];
                break;
            case 0x24:
                b = (v is Guid g ? g : Guid.Parse(Text(v))).ToByteArray();
                break;
            default:
                b = Binary ? v as byte[] ?? Encoding.UTF8.GetBytes(Text(v)) : (Unicode ? Encoding.Unicode : Ansi).GetBytes(Text(v));
                if (!Plp && b.Length > MaxLen) b = b[..MaxLen];
                break;
        }
        if (Plp)
        {
            w.Write((ulong)b.Length);
            if (b.Length > 0)
            {
                w.Write(b.Length);
                w.Write(b);
            }
            w.Write(0);
        }
        else
        {
            if (Short) w.Write((ushort)b.Length);
            else w.Write((byte)b.Length);
            w.Write(b);
        }
    }

    static string Text(object v) => v is byte[] b ? Encoding.UTF8.GetString(b) : v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv) : Convert.ToString(v, Inv);
}
