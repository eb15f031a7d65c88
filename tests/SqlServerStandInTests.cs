// Tests of the SQL Server stand-in (stubs/SqlServer) through Mono's System.Data.SqlClient.
// They need stubs/SqlServer/start to have been run; they make their own t_ tables and procedures.
using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace Tests
{
    public class SqlServerStandInTests
    {
        const string ConnectionString = "Server=127.0.0.1,14330;Database=apt;User Id=sa;Password=apt";

        const string Setup = @"
DROP TABLE IF EXISTS t_types;
CREATE TABLE t_types (i INT, ti TINYINT UNSIGNED, si SMALLINT, bi BIGINT, b BOOLEAN, m DECIMAL(19,4), r FLOAT, f DOUBLE,
    d DECIMAL(10,3), dt DATETIME(3), c CHAR(5), vc VARCHAR(20), tx TEXT, vb VARBINARY(10), img LONGBLOB);
INSERT INTO t_types VALUES (7, 200, -3, 5000000000, 1, 12.3456, 1.5, 2.25, -123.456, '2024-02-29 13:14:15.123', 'ab', 'héllo π',
    REPEAT('x', 5000), 0x0102, 0x0A0B0C), (NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
DROP TABLE IF EXISTS t_log;
CREATE TABLE t_log (n INT);
DROP PROCEDURE IF EXISTS t_echo;
CREATE PROCEDURE t_echo(IN `1740112086` INT, INOUT ti TINYINT UNSIGNED, INOUT si SMALLINT, INOUT bi BIGINT, INOUT b BOOLEAN,
    INOUT m DECIMAL(19,4), INOUT r FLOAT, INOUT f DOUBLE, INOUT d DECIMAL(10,3), INOUT dt DATETIME(3), INOUT vc VARCHAR(50),
    INOUT nvc VARCHAR(50), IN missing INT, OUT o INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT `1740112086` AS id, missing;
    SET o = `1740112086` * 2, ti = ti + 1, si = si + 1, bi = bi + 1, b = NOT b, m = m + 1, r = r + 1, f = f + 1, d = d + 1,
        dt = dt + INTERVAL 1 DAY, vc = CONCAT(vc, '!'), nvc = CONCAT(nvc, '!'), RETURN_VALUE = 5;
END;
DROP PROCEDURE IF EXISTS t_fail;
CREATE PROCEDURE t_fail() SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50000, MESSAGE_TEXT = 't_fail failed';";

        static readonly Lazy<bool> Made = new Lazy<bool>(() =>
        {
            using (var c = new SqlConnection(ConnectionString))
            {
                c.Open();
                new SqlCommand(Setup, c).ExecuteNonQuery();
            }
            return true;
        });

        static SqlConnection Open()
        {
            Assert.True(Made.Value);
            var c = new SqlConnection(ConnectionString);
            c.Open();
            return c;
        }

        static SqlParameter Add(SqlCommand cmd, string name, SqlDbType type, object value, ParameterDirection direction = ParameterDirection.InputOutput)
        {
            var p = cmd.Parameters.Add(name, type);
            p.Value = value;
            p.Direction = direction;
            return p;
        }

        [Fact]
        public void ProcedureTakesInputAndGivesOutputAndReturnValue()
        {
            using (var c = Open())
            {
                var cmd = new SqlCommand("dbo.t_echo", c) { CommandType = CommandType.StoredProcedure };
                Add(cmd, "@1740112086", SqlDbType.Int, 21, ParameterDirection.Input);
                var ti = Add(cmd, "@ti", SqlDbType.TinyInt, (byte)5);
                var si = Add(cmd, "@si", SqlDbType.SmallInt, (short)-3);
                var bi = Add(cmd, "@bi", SqlDbType.BigInt, 5000000000L);
                var b = Add(cmd, "@b", SqlDbType.Bit, true);
                var m = Add(cmd, "@m", SqlDbType.Money, 12.3456m);
                var r = Add(cmd, "@r", SqlDbType.Real, 1.5f);
                var f = Add(cmd, "@f", SqlDbType.Float, 2.25);
                var d = Add(cmd, "@d", SqlDbType.Decimal, -123.456m);
                d.Precision = 10;
                d.Scale = 3;
                var dt = Add(cmd, "@dt", SqlDbType.DateTime, new DateTime(2024, 2, 29, 13, 14, 15, 123));
                var vc = Add(cmd, "@vc", SqlDbType.VarChar, "\u20ac a");
                vc.Size = 50;
                var nvc = Add(cmd, "@NVC", SqlDbType.NVarChar, "\u03c0");
                nvc.Size = 50;
                var o = Add(cmd, "@o", SqlDbType.Int, null, ParameterDirection.Output);
                var ret = Add(cmd, "@ret", SqlDbType.Int, null, ParameterDirection.ReturnValue);
                using (var rd = cmd.ExecuteReader())
                {
                    Assert.True(rd.Read());
                    Assert.Equal(21, rd.GetInt32(0));
                    Assert.True(rd.IsDBNull(1));
                    Assert.False(rd.Read());
                }
                Assert.Equal(42, o.Value);
                Assert.Equal(5, ret.Value);
                Assert.Equal((byte)6, ti.Value);
                Assert.Equal((short)-2, si.Value);
                Assert.Equal(5000000001L, bi.Value);
                Assert.Equal(false, b.Value);
                Assert.Equal(13.3456m, m.Value);
                Assert.Equal(2.5f, r.Value);
                Assert.Equal(3.25, f.Value);
                Assert.Equal(-122.456m, d.Value);
                Assert.Equal(new DateTime(2024, 3, 1, 13, 14, 15, 123), dt.Value);
                Assert.Equal("\u20ac a!", vc.Value);
                Assert.Equal("\u03c0!", nvc.Value);

                cmd.Parameters["@vc"].Value = DBNull.Value;
                cmd.ExecuteNonQuery();
                Assert.Equal(DBNull.Value, vc.Value);
                Assert.Equal(5, ret.Value);
            }
        }

        [Fact]
        public void ResultSetHoldsEachType()
        {
            using (var c = Open())
            using (var rd = new SqlCommand("SELECT * FROM t_types ORDER BY i IS NULL", c).ExecuteReader())
            {
                Assert.True(rd.Read());
                Assert.Equal(7, rd.GetInt32(0));
                Assert.Equal(200, rd.GetByte(1));
                Assert.Equal(-3, rd.GetInt16(2));
                Assert.Equal(5000000000L, rd.GetInt64(3));
                Assert.True(rd.GetBoolean(4));
                Assert.Equal("money", rd.GetDataTypeName(5));
                Assert.Equal(12.3456m, rd.GetDecimal(5));
                Assert.Equal(1.5f, rd.GetFloat(6));
                Assert.Equal(2.25, rd.GetDouble(7));
                Assert.Equal(-123.456m, rd.GetDecimal(8));
                Assert.Equal(new DateTime(2024, 2, 29, 13, 14, 15, 123), rd.GetDateTime(9));
                Assert.Equal("ab", rd.GetString(10));
                Assert.Equal("h\u00e9llo \u03c0", rd.GetString(11));
                Assert.Equal(new string('x', 5000), rd.GetString(12));
                Assert.Equal(new byte[] { 1, 2 }, (byte[])rd.GetValue(13));
                var img = new byte[10];
                Assert.Equal(3, rd.GetBytes(14, 0, img, 0, img.Length));
                Assert.Equal(new byte[] { 10, 11, 12 }, new ArraySegment<byte>(img, 0, 3));
                Assert.True(rd.Read());
                for (int i = 0; i < rd.FieldCount; i++) Assert.True(rd.IsDBNull(i));
                Assert.False(rd.Read());
            }
        }

        [Fact]
        public void ParameterisedTextRunsThroughSpExecuteSql()
        {
            using (var c = Open())
            {
                var cmd = new SqlCommand("SELECT @a + 1 AS x, CONCAT(@s, '!') AS s, @d AS d; SET @o = @a * 3", c);
                cmd.Parameters.AddWithValue("@a", 4);
                cmd.Parameters.AddWithValue("@s", "\u03c0");
                cmd.Parameters.AddWithValue("@d", new DateTime(2020, 1, 2));
                var o = Add(cmd, "@o", SqlDbType.Int, null, ParameterDirection.Output);
                using (var rd = cmd.ExecuteReader())
                {
                    Assert.True(rd.Read());
                    Assert.Equal(5, Convert.ToInt32(rd["x"]));
                    Assert.Equal("\u03c0!", rd["s"]);
                    Assert.Equal(new DateTime(2020, 1, 2), Convert.ToDateTime(rd["d"]));
                }
                Assert.Equal(12, o.Value);
            }
        }

        [Fact]
        public void FailuresReachTheCallerAsSqlException()
        {
            using (var c = Open())
            {
                var e = Assert.Throws<SqlException>(() =>
                    new SqlCommand("t_fail", c) { CommandType = CommandType.StoredProcedure }.ExecuteNonQuery());
                Assert.Equal(50000, e.Number);
                Assert.Equal("t_fail failed", e.Errors[0].Message);
                Assert.Throws<SqlException>(() => new SqlCommand("SELEC nonsense", c).ExecuteNonQuery());
                Assert.Throws<SqlException>(() => new SqlCommand("t_missing", c) { CommandType = CommandType.StoredProcedure }.ExecuteNonQuery());
                var extra = new SqlCommand("t_fail", c) { CommandType = CommandType.StoredProcedure };
                extra.Parameters.AddWithValue("@nope", 1);
                Assert.Equal(8145, Assert.Throws<SqlException>(() => extra.ExecuteNonQuery()).Number);
                var notOut = new SqlCommand("t_echo", c) { CommandType = CommandType.StoredProcedure };
                Add(notOut, "@missing", SqlDbType.Int, 1);
                Assert.Equal(8162, Assert.Throws<SqlException>(() => notOut.ExecuteNonQuery()).Number);
                Assert.Equal(1, new SqlCommand("SELECT 1", c).ExecuteScalar());
            }
        }

        [Fact]
        public void TransactionsCommitAndRollBack()
        {
            using (var c = Open())
            {
                new SqlCommand("DELETE FROM t_log", c).ExecuteNonQuery();
                foreach (var commit in new[] { false, true })
                {
                    var t = c.BeginTransaction();
                    Assert.Equal(1, new SqlCommand("INSERT INTO t_log VALUES (1)", c, t).ExecuteNonQuery());
                    if (commit) t.Commit();
                    else t.Rollback();
                }
                Assert.Equal(1L, new SqlCommand("SELECT COUNT(*) FROM t_log", c).ExecuteScalar());
            }
        }
    
        [Fact]
        public void ProgramProcedureWriteIsListedBack()
        {
            using (var c = Open())
            {
                // As the amount entry dialog adds an entry, and the main window lists an item's entries.
                var add = new SqlCommand("1740128318", c) { CommandType = CommandType.StoredProcedure };
                Add(add, "1740128122", SqlDbType.Int, 1, ParameterDirection.Input);
                Add(add, "1740128360", SqlDbType.DateTime, new DateTime(2026, 5, 4), ParameterDirection.Input);
                Add(add, "1740128372", SqlDbType.Money, 123.45m, ParameterDirection.Input);
                Add(add, "1740118109", SqlDbType.Money, 0.2m, ParameterDirection.Input);
                Add(add, "1740128330", SqlDbType.Int, 2, ParameterDirection.Input);
                Add(add, "1740128680", SqlDbType.VarChar, "stand-in round trip", ParameterDirection.Input);
                add.ExecuteNonQuery();

                var list = new SqlCommand("1740139854", c) { CommandType = CommandType.StoredProcedure };
                Add(list, "1740128122", SqlDbType.Int, 1, ParameterDirection.Input);
                list.Parameters.Add("1740126819", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                list.Parameters.Add("1740139863", SqlDbType.Int).Direction = ParameterDirection.Output;
                bool found = false;
                using (var r = list.ExecuteReader())
                    while (r.Read())
                        found |= r.GetString(2) == "stand-in round trip" && r.GetDecimal(1) == 123.45m && r.GetDateTime(0) == new DateTime(2026, 5, 4);
                Assert.True(found);
                Assert.Equal(0, list.Parameters["1740126819"].Value);
                Assert.NotNull(list.Parameters["1740139863"].Value);
            }
        }
    }
}
