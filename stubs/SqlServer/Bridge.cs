// Stand-in for SQL Server used under Mono: speaks the part of TDS 7.4 that Mono's SqlClient uses and hands every call to MariaDB.
// This file: batches, procedure calls and sp_executesql run on MariaDB, and their results sent back.
using System.Collections.Concurrent;
using System.Data.Common;
using MySqlConnector;

namespace SqlServerStandIn;

partial class Session
{
    /// <summary>Parameters of each procedure (name, whether OUT/INOUT), by database and procedure.</summary>
    static readonly ConcurrentDictionary<string, (string Name, bool Out)[]> Procedures = new();

    record Param(string Name, bool Out, Col Type, object Value);

    /// <summary>A batch's text goes to MariaDB as it is; it may change procedures, so it empties the cache.</summary>
    void Batch(string sql)
    {
        Procedures.Clear();
        // The batch text is not translated, so it runs only if MariaDB's own dialect accepts it,
        // whereas SQL Server would parse it as T-SQL.
        using var cmd = new MySqlCommand(sql, db);
        Finish(0xFD, Results(cmd, 0xFD));
    }

    void Rpc(BinaryReader r)
    {
        int len = r.ReadUInt16();
        int id = len == 0xFFFF ? r.ReadUInt16() : 0;
        string name = id == 0 ? Unicode(r, len) : null;
        r.ReadUInt16();
        var ps = new List<Param>();
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            string pn = Unicode(r, r.ReadByte());
            bool output = (r.ReadByte() & 1) != 0;
            var c = Col.Read(r);
            c.Name = pn;
            ps.Add(new Param(pn, output, c, c.ReadValue(r)));
        }
        if (name != null) Call(name, ps);
        else if (id == 10) ExecuteSql(ps);
        else throw new SqlError(2812, $"System procedure {id} is not supported by the stand-in.");
    }

    static string Unicode(BinaryReader r, int chars) => System.Text.Encoding.Unicode.GetString(r.ReadBytes(chars * 2));

    static bool Same(string a, string b) => string.Equals(a.TrimStart('@'), b.TrimStart('@'), StringComparison.OrdinalIgnoreCase);

    static string Quote(string name) => "`" + name.Replace("`", "``") + "`";

    /// <summary>An RPC <c>name @p=...</c> becomes <c>SET @_o0=?; CALL `name`(?, @_o0, ...)</c>.</summary>
    void Call(string name, List<Param> ps)
    {
        name = name.Replace("[", "").Replace("]", "");
        name = name[(name.LastIndexOf('.') + 1)..];
        var sets = new List<object>();
        var args = new List<object>();
        var text = new List<string>();
        var outs = new List<(string Name, Param P)>();
        var unused = new List<Param>(ps);
        foreach (var (pn, isOut) in ParametersOf(name))
        {
            var p = ps.Find(x => Same(x.Name, pn));
            unused.Remove(p);
            if (isOut)
            {
                sets.Add(p?.Value);
                text.Add("@_o" + outs.Count);
                outs.Add((pn, p));
            }
            else
            {
                if (p is { Out: true }) throw new SqlError(8162, $"The formal parameter \"{p.Name}\" was not declared as an OUTPUT parameter, but the actual parameter passed in requested output.");
                args.Add(p?.Value);
                text.Add("?");
            }
        }
        if (unused.Count > 0) throw new SqlError(8145, $"{unused[0].Name} is not a parameter for procedure {name}.");
        using var cmd = new MySqlCommand(string.Concat(Enumerable.Range(0, sets.Count).Select(i => $"SET @_o{i}=?;"))
            + $"CALL {Quote(name)}({string.Join(",", text)})", db);
        foreach (var v in sets.Concat(args)) cmd.Parameters.Add(new MySqlParameter { Value = v ?? DBNull.Value });
        long rows = Results(cmd, 0xFF);
        var values = Variables(Enumerable.Range(0, outs.Count).Select(i => "@_o" + i));
        int i = outs.FindIndex(o => Same(o.Name, "RETURN_VALUE"));
        // MariaDB procedures have no return value, so the status sent is 0 unless the procedure
        // declares an OUT parameter named RETURN_VALUE; SQL Server sends the procedure's RETURN
        // value instead.
        tds.ReturnStatus(i < 0 || values[i] is DBNull ? 0 : Convert.ToInt32(values[i]));
        for (i = 0; i < outs.Count; i++)
        {
            if (outs[i].P is { Out: true } p) tds.ReturnValue(ps.IndexOf(p), p.Type, values[i]);
        }
        Finish(0xFE, rows);
    }

    /// <summary>sp_executesql: statement, declarations, then the values; output ones stay user variables.</summary>
    void ExecuteSql(List<Param> ps)
    {
        var values = ps.Skip(2).ToList();
        var outs = values.Where(p => p.Out).ToList();
        if (outs.Count > 0)
        {
            using var set = new MySqlCommand("SET " + string.Join(",", outs.Select((p, i) => $"@{Quote(p.Name.TrimStart('@'))}=@_v{i}")), db);
            for (int i = 0; i < outs.Count; i++) set.Parameters.AddWithValue("@_v" + i, outs[i].Value);
            set.ExecuteNonQuery();
        }
        using var cmd = new MySqlCommand(ps[0].Value as string, db);
        foreach (var p in values.Where(p => !p.Out)) cmd.Parameters.AddWithValue(p.Name, p.Value);
        long rows = Results(cmd, 0xFF);
        var got = Variables(outs.Select(p => "@" + Quote(p.Name.TrimStart('@'))));
        tds.ReturnStatus(0);
        for (int i = 0; i < outs.Count; i++) tds.ReturnValue(ps.IndexOf(outs[i]), outs[i].Type, got[i]);
        Finish(0xFE, rows);
    }

    /// <summary>The final DONE or DONEPROC, with the rows MariaDB reports changed.</summary>
    void Finish(byte token, long rows) => tds.Done(token, rows >= 0 ? 0x10 : 0, 0xC5, Math.Max(rows, 0));

    object[] Variables(IEnumerable<string> names)
    {
        var list = names.ToList();
        var values = new object[list.Count];
        if (list.Count == 0) return values;
        using var cmd = new MySqlCommand("SELECT " + string.Join(",", list), db);
        using var rd = cmd.ExecuteReader();
        rd.Read();
        rd.GetValues(values);
        return values;
    }

    (string Name, bool Out)[] ParametersOf(string proc)
    {
        string key = db.Database + "." + proc;
        if (Procedures.TryGetValue(key, out var known)) return known;
        using var cmd = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE()"
            + " AND SPECIFIC_NAME = @p AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", db);
        cmd.Parameters.AddWithValue("@p", proc);
        var list = new List<(string, bool)>();
        using (var rd = cmd.ExecuteReader())
        {
            while (rd.Read()) list.Add((rd.GetString(0), rd.GetString(1) != "IN"));
        }
        if (list.Count > 0) Procedures[key] = list.ToArray();
        return list.ToArray();
    }

    /// <summary>Runs the command and sends each result set; returns the rows it changed (-1 when none are reported).</summary>
    long Results(MySqlCommand cmd, byte done)
    {
        running = cmd;
        try
        {
            using var rd = cmd.ExecuteReader();
            do
            {
                if (rd.FieldCount == 0) continue;
                var cols = rd.GetColumnSchema().Select(Map).ToArray();
                var values = new object[cols.Length];
                tds.Columns(cols);
                long n = 0;
                for (; rd.Read(); n++)
                {
                    rd.GetValues(values);
                    tds.Row(cols, values);
                }
                tds.Done(done, 0x11, 0xC1, n);
            }
            while (rd.NextResult());
            return rd.RecordsAffected;
        }
        finally
        {
            running = null;
        }
    }

    /// <summary>The TDS type sent for a MariaDB column: the type MariaDB reports, strings as nvarchar.</summary>
    static Col Map(DbColumn s)
    {
        var t = s.DataType;
        string name = s.ColumnName;
        if (t == typeof(bool)) return new Col(0x68, 1, name);
        if (t == typeof(byte)) return new Col(0x26, 1, name);
        if (t == typeof(sbyte) || t == typeof(short)) return new Col(0x26, 2, name);
        if (t == typeof(ushort) || t == typeof(int)) return new Col(0x26, 4, name);
        if (t == typeof(uint) || t == typeof(long) || t == typeof(ulong)) return new Col(0x26, 8, name);
        if (t == typeof(float)) return new Col(0x6D, 4, name);
        if (t == typeof(double)) return new Col(0x6D, 8, name);
        if (t == typeof(DateTime)) return new Col(0x6F, 8, name);
        if (t == typeof(Guid)) return new Col(0x24, 16, name);
        int size = s.ColumnSize ?? 0;
        if (t == typeof(decimal))
        {
            int p = s.NumericPrecision ?? 38, sc = s.NumericScale ?? 0;
            // A decimal with scale 4 and precision 19 or 10 is sent as money or smallmoney,
            // whereas SQL Server sends a decimal(19,4) column as decimal.
            if (sc == 4 && p is 19 or 10) return new Col(0x6E, p == 19 ? 8 : 4, name);
            return new Col(0x6A, 17, name) { Prec = (byte)Math.Min(p, 38), Scale = (byte)Math.Min(sc, 38) };
        }
        if (t == typeof(byte[])) return new Col(0xA5, size is > 0 and <= 8000 ? size : 0xFFFF, name);
        // Every remaining type, char and varchar included, is sent as nvarchar, whereas SQL Server
        // keeps varchar columns as varchar.
        return new Col(0xE7, size is > 0 and <= 4000 ? size * 2 : 0xFFFF, name);
    }
}
