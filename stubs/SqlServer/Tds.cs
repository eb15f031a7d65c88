// Stand-in for SQL Server used under Mono: speaks the part of TDS 7.4 that Mono's SqlClient uses and hands every call to MariaDB.
// This file: TDS packets and reply tokens.
using System.Text;

namespace SqlServerStandIn;

/// <summary>Reads request messages and writes reply tokens, cut into packets.</summary>
class Tds
{
    readonly Stream s;
    readonly MemoryStream buf = new MemoryStream();
    public readonly BinaryWriter W;
    public int PacketSize = 4096;
    byte packetId;
    long mark;

    public Tds(Stream s)
    {
        this.s = s;
        W = new BinaryWriter(buf);
    }

    /// <summary>Reads one whole message; null once the client has gone.</summary>
    public (byte Type, byte Status, byte[] Data)? Read()
    {
        var data = new MemoryStream();
        var h = new byte[8];
        byte status = 0;
        do
        {
            if (!Fill(h)) return null;
            status |= h[1];
            var p = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(p)) return null;
            data.Write(p);
        }
        while ((h[1] & 1) == 0);
        return (h[0], status, data.ToArray());
    }

    bool Fill(byte[] b)
    {
        try
        {
            s.ReadExactly(b);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>Sends every full packet; with last, sends the rest as the message's final packet.</summary>
    public void Flush(bool last = false)
    {
        int max = PacketSize - 8, off = 0, len = (int)buf.Length;
        var all = buf.GetBuffer();
        while (len - off > max || last)
        {
            int n = Math.Min(max, len - off);
            bool eom = last && off + n == len;
            s.Write([0x04, (byte)(eom ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, packetId++, 0]);
            s.Write(all, off, n);
            off += n;
            if (eom) break;
        }
        var rest = all[off..len];
        buf.SetLength(0);
        buf.Write(rest);
    }

    public void BVarchar(string v)
    {
        W.Write((byte)v.Length);
        W.Write(Encoding.Unicode.GetBytes(v));
    }

    public void UsVarchar(string v)
    {
        W.Write((ushort)v.Length);
        W.Write(Encoding.Unicode.GetBytes(v));
    }

    /// <summary>Starts a token with a u16 length; End fills the length in.</summary>
    public void Begin(byte token)
    {
        W.Write(token);
        mark = buf.Position;
        W.Write((ushort)0);
    }

    public void End()
    {
        long len = buf.Position - mark - 2;
        var a = buf.GetBuffer();
        a[mark] = (byte)len;
        a[mark + 1] = (byte)(len >> 8);
    }

    /// <summary>ENVCHANGE whose values are B_VARBYTE.</summary>
    public void EnvChange(byte type, byte[] now, byte[] old)
    {
        Begin(0xE3);
        W.Write(type);
        W.Write((byte)now.Length);
        W.Write(now);
        W.Write((byte)old.Length);
        W.Write(old);
        End();
    }

    /// <summary>ENVCHANGE whose values are B_VARCHAR.</summary>
    public void EnvChange(byte type, string now, string old)
    {
        Begin(0xE3);
        W.Write(type);
        BVarchar(now);
        BVarchar(old);
        End();
    }

    /// <summary>DONE (FD), DONEPROC (FE) or DONEINPROC (FF).</summary>
    public void Done(byte token, int status, int cmd, long rows)
    {
        W.Write(token);
        W.Write((ushort)status);
        W.Write((ushort)cmd);
        W.Write(rows);
    }

    public void Error(int number, string message)
    {
        Begin(0xAA);
        W.Write(number);
        W.Write((byte)1);
        W.Write((byte)16);
        UsVarchar(message.Length > 4000 ? message[..4000] : message);
        BVarchar("stand-in");
        BVarchar("");
        W.Write(1);
        End();
    }

    public void Columns(Col[] cols)
    {
        W.Write((byte)0x81);
        W.Write((ushort)cols.Length);
        foreach (var c in cols)
        {
            W.Write(0);
            W.Write((ushort)1);
            c.WriteType(W);
            BVarchar(c.Name.Length > 255 ? c.Name[..255] : c.Name);
        }
    }

    /// <summary>Writes a token whole, or nothing when a value can't be converted (the error then follows cleanly).</summary>
    void Whole(Action write)
    {
        long at = buf.Position;
        try
        {
            write();
        }
        catch
        {
            buf.SetLength(at);
            throw;
        }
    }

    public void Row(Col[] cols, object[] values)
    {
        Whole(() =>
        {
            W.Write((byte)0xD1);
            for (int i = 0; i < cols.Length; i++) cols[i].WriteValue(W, values[i]);
        });
        Flush();
    }

    public void ReturnStatus(int value)
    {
        W.Write((byte)0x79);
        W.Write(value);
    }

    public void ReturnValue(int ordinal, Col c, object value) => Whole(() =>
    {
        W.Write((byte)0xAC);
        W.Write((ushort)ordinal);
        BVarchar(c.Name);
        W.Write((byte)1);
        W.Write(0);
        W.Write((ushort)1);
        c.WriteType(W);
        c.WriteValue(W, value);
    });
}
