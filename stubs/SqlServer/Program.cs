// Stand-in for SQL Server used under Mono: speaks the part of TDS 7.4 that Mono's SqlClient uses and hands every call to MariaDB.
// This file: the listener, the login and the dispatch of requests.
// Usage: dotnet SqlServer.dll PORT [MariaDB connection string]; the string may also come from SQLSTANDIN_MARIADB.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

namespace SqlServerStandIn;

static class Program
{
    static void Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var cs = new MySqlConnectionStringBuilder(args.Length > 1 ? args[1]
            : Environment.GetEnvironmentVariable("SQLSTANDIN_MARIADB") ?? "Server=127.0.0.1;Port=33306;User ID=app;Password=app;Database=apt")
        {
            AllowUserVariables = true,
        };
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on {listener.LocalEndpoint}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client, cs.ConnectionString).Run()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>One client connection and the MariaDB connection that serves it.</summary>
partial class Session
{
    static readonly byte[] Prelogin =
    [
        0x00, 0x00, 0x1A, 0x00, 0x06, 0x01, 0x00, 0x20, 0x00, 0x01, 0x02, 0x00, 0x21, 0x00, 0x01,
        0x03, 0x00, 0x22, 0x00, 0x00, 0x04, 0x00, 0x22, 0x00, 0x01, 0xFF,
        0x0B, 0x00, 0x0C, 0x38, 0x00, 0x00, 0x02, 0x00, 0x00,
    ];

    readonly TcpClient client;
    readonly string cs;
    readonly Tds tds;
    readonly BlockingCollection<(byte Type, byte Status, byte[] Data)> inbox = new();
    MySqlConnection db;
    volatile MySqlCommand running;
    long transaction;

    public Session(TcpClient client, string cs)
    {
        this.client = client;
        this.cs = cs;
        tds = new Tds(client.GetStream());
    }

    public void Run()
    {
        try
        {
            if (!Login()) return;
            new Thread(ReadRequests) { IsBackground = true }.Start();
            foreach (var m in inbox.GetConsumingEnumerable()) Handle(m);
        }
        catch (Exception e)
        {
            if (e is not IOException) Console.Error.WriteLine(e);
        }
        finally
        {
            client.Dispose();
            db?.Dispose();
        }
    }

    /// <summary>Reads requests while one runs, so that an attention or a dropped client cancels the MariaDB query.</summary>
    void ReadRequests()
    {
        while (tds.Read() is { } m)
        {
            if (m.Type == 6) running?.Cancel();
            inbox.Add(m);
        }
        running?.Cancel();
        inbox.CompleteAdding();
    }

    bool Login()
    {
        if (tds.Read() is not { Type: 0x12 }) return false;
        tds.W.Write(Prelogin);
        tds.Flush(true);
        if (tds.Read() is not { Type: 0x10 } login) return false;
        var d = login.Data;
        // Only the database name is taken from LOGIN7. The user name and password are never
        // checked, and the MariaDB account from the connection string serves every client, whereas
        // SQL Server authenticates each login.
        string database = Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, 68), BitConverter.ToUInt16(d, 70) * 2);
        var b = new MySqlConnectionStringBuilder(cs);
        if (database != "") b.Database = database;
        try
        {
            db = new MySqlConnection(b.ConnectionString);
            db.Open();
        }
        catch (Exception e)
        {
            tds.Error(18456, "Login failed: " + e.Message);
            tds.Done(0xFD, 2, 0, 0);
            tds.Flush(true);
            return false;
        }
        tds.EnvChange(1, b.Database, "master");
        tds.EnvChange(7, [0x09, 0x04, 0xD0, 0x00, 0x34], []);
        tds.Begin(0xAD);
        tds.W.Write([0x01, 0x74, 0x00, 0x00, 0x04]);
        tds.BVarchar("Microsoft SQL Server");
        tds.W.Write([0x0B, 0x00, 0x0C, 0x38]);
        tds.End();
        int size = BitConverter.ToInt32(d, 8);
        if (size < 512) size = 4096;
        tds.EnvChange(4, size.ToString(), "4096");
        tds.Done(0xFD, 0, 0, 0);
        tds.Flush(true);
        tds.PacketSize = size;
        return true;
    }

    void Handle((byte Type, byte Status, byte[] Data) m)
    {
        try
        {
            if ((m.Status & 0x08) != 0 && db.State == System.Data.ConnectionState.Open)
            {
                db.ResetConnectionAsync().GetAwaiter().GetResult();
                transaction = 0;
            }
            if (db.State != System.Data.ConnectionState.Open) db.Open();
            var r = new BinaryReader(new MemoryStream(m.Data));
            if (m.Type != 6) r.ReadBytes(r.ReadInt32() - 4);
            switch (m.Type)
            {
                case 0x01: Batch(Encoding.Unicode.GetString(r.ReadBytes(m.Data.Length))); break;
                case 0x03: Rpc(r); break;
                case 0x0E: TransactionRequest(r); break;
                case 0x06: tds.Done(0xFD, 0x20, 0, 0); break;
                default: throw new NotSupportedException($"TDS message type {m.Type} is not supported by the stand-in");
            }
        }
        catch (Exception e) when (e is not IOException)
        {
            int number = e is MySqlException x ? x.Number : e is SqlError s ? s.Number : 50000;
            Console.Error.WriteLine($"error {number}: {e.Message}");
            tds.Error(number, e.Message);
            tds.Done(m.Type == 0x03 ? (byte)0xFE : (byte)0xFD, 2, 0, 0);
        }
        tds.Flush(true);
    }

    /// <summary>BeginTransaction, Commit and Rollback.</summary>
    void TransactionRequest(BinaryReader r)
    {
        int kind = r.ReadUInt16();
        var now = BitConverter.GetBytes(transaction);
        if (kind == 5)
        {
            Execute("START TRANSACTION");
            tds.EnvChange(8, BitConverter.GetBytes(transaction = Environment.TickCount64), []);
        }
        else if (kind is 7 or 8)
        {
            Execute(kind == 7 ? "COMMIT" : "ROLLBACK");
            tds.EnvChange((byte)(kind == 7 ? 9 : 10), [], now);
            transaction = 0;
        }
        else throw new NotSupportedException($"transaction request {kind} is not supported by the stand-in");
        tds.Done(0xFD, 0, 0, 0);
    }

    void Execute(string sql)
    {
        using var cmd = new MySqlCommand(sql, db);
        cmd.ExecuteNonQuery();
    }
}

/// <summary>An error the stand-in raises itself, with a SQL Server error number.</summary>
class SqlError(int number, string message) : Exception(message)
{
    public int Number => number;
}
