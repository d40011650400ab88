// Stand-in for Microsoft SQL Server, which can't be had on these machines. It listens on
// 127.0.0.1:1433, speaks just enough TDS 7.4 for Mono's SqlClient as LINQ to SQL uses it, and runs
// every statement on SQLite, with the database file attached as dbo.
// Usage: SqlServer <schema .sql, run when the database file is new> <database file>
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

// Creates the database from the schema script only when the file is new, turning int IDENTITY(1,1)
// PRIMARY KEY into SQLite's INTEGER PRIMARY KEY AUTOINCREMENT and leaving other T-SQL as it is,
// then serves each loopback connection on its own task with its own SQLite connection.
if (!File.Exists(args[1]))
    using (var db = Session.Open(args[1]))
        Session.Run(db, Regex.Replace(File.ReadAllText(args[0]), @"int IDENTITY\(1, *1\) PRIMARY KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase));
var listener = new TcpListener(IPAddress.Loopback, 1433);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
while (true)
{
    var client = listener.AcceptTcpClient();
    _ = Task.Run(() => new Session(client, Session.Open(args[1])).Serve());
}

class Session(TcpClient client, SqliteConnection db)
{
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    static long transactions;
    readonly NetworkStream net = client.GetStream();
    byte[] transaction = [];

    public static SqliteConnection Open(string file)
    {
        var db = new SqliteConnection("Data Source=:memory:");
        db.Open();
        using var attach = db.CreateCommand();
        attach.CommandText = "ATTACH DATABASE @file AS dbo";
        attach.Parameters.AddWithValue("@file", file);
        attach.ExecuteNonQuery();
        return db;
    }

    public static void Run(SqliteConnection db, string sql)
    {
        using var command = db.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }

    public void Serve()
    {
        using (client)
        using (db)
            try
            {
                while (true) Answer();
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
    }

    void Answer()
    {
        var message = new MemoryStream();
        byte type, status;
        do
        {
            var header = ReadExactly(8);
            type = header[0];
            status = header[1];
            // On the reset-connection bit, only an open transaction is rolled back; other session
            // state is not reset as SQL Server would reset it.
            if ((status & 0x08) != 0 && transaction.Length > 0) EndTransaction("ROLLBACK", 10, new BinaryWriter(new MemoryStream()));
            message.Write(ReadExactly((header[2] << 8 | header[3]) - 8));
        } while ((status & 0x01) == 0);
        message.Position = 0;
        var r = new BinaryReader(message);
        var reply = new MemoryStream();
        var w = new BinaryWriter(reply);
        if (type is 0x01 or 0x03 or 0x0E) r.ReadBytes(r.ReadInt32() - 4); // ALL_HEADERS
        switch (type)
        {
            case 0x12: // PRELOGIN: VERSION 10.50.1600, ENCRYPTION not supported
                w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 10, 50, 6, 0x40, 0, 0, 2 });
                break;
            case 0x10: // LOGIN7
                EnvChange(w, 7, Collation, []);
                var program = Encoding.Unicode.GetBytes("SQL Server stand-in");
                w.Write((byte)0xAD);
                w.Write((ushort)(10 + program.Length));
                w.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(program.Length / 2) });
                w.Write(program);
                w.Write(new byte[] { 10, 50, 6, 0x40 });
                Done(w, 0, 0);
                break;
            case 0x01: // SQL_BATCH
                Execute(w, Encoding.Unicode.GetString(r.ReadBytes((int)(message.Length - message.Position))), []);
                break;
            case 0x03: // RPC: only sp_executesql (statement, declarations, then the values)
                if (r.ReadUInt16() != 0xFFFF || r.ReadUInt16() != 10)
                {
                    Error(w, "Only sp_executesql is served.");
                    break;
                }
                r.ReadUInt16();
                var values = new List<(string Name, object Value)>();
                while (message.Position < message.Length)
                {
                    var name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                    r.ReadByte();
                    values.Add((name, ReadValue(r)));
                }
                Execute(w, (string)values[0].Value, values.Skip(2));
                break;
            case 0x0E: // transaction manager: begin, commit, rollback
                switch (r.ReadUInt16())
                {
                    case 5:
                        Run(db, "BEGIN");
                        transaction = BitConverter.GetBytes(Interlocked.Increment(ref transactions));
                        EnvChange(w, 8, transaction, []);
                        break;
                    case 7: EndTransaction("COMMIT", 9, w); break;
                    case 8: EndTransaction("ROLLBACK", 10, w); break;
                }
                Done(w, 0, 0);
                break;
            default:
                Error(w, $"Packet type 0x{type:X2} is not served.");
                break;
        }
        Send(reply.ToArray());
    }

    byte[] ReadExactly(int count)
    {
        var buffer = new byte[count];
        net.ReadExactly(buffer);
        return buffer;
    }

    void Send(byte[] body)
    {
        var position = 0;
        do
        {
            var length = Math.Min(body.Length - position, 8000 - 8);
            var last = position + length == body.Length;
            net.Write([0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, 1, 0]);
            net.Write(body, position, length);
            position += length;
        } while (position < body.Length);
    }

    void EndTransaction(string sql, byte envChange, BinaryWriter w)
    {
        Run(db, sql);
        EnvChange(w, envChange, [], transaction);
        transaction = [];
    }

    static object ReadValue(BinaryReader r)
    {
        var type = r.ReadByte();
        if (type == 0xE7) // NVARCHAR, PLP when its max length is 0xFFFF
        {
            var max = r.ReadUInt16();
            r.ReadBytes(5);
            if (max != 0xFFFF)
            {
                var length = r.ReadUInt16();
                return length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
            }
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var text = new MemoryStream();
            for (int chunk; (chunk = r.ReadInt32()) > 0;) text.Write(r.ReadBytes(chunk));
            return Encoding.Unicode.GetString(text.ToArray());
        }
        r.ReadByte();
        var scale = type is 0x6A or 0x6C ? r.ReadBytes(2)[1] : 0;
        var v = r.ReadBytes(r.ReadByte());
        if (v.Length == 0) return null;
        // Decimal and numeric parameters become double here, whereas SQL Server keeps them exact;
        // datetime parameters become text.
        return type switch
        {
            0x26 => v.Length switch { 1 => v[0], 2 => BitConverter.ToInt16(v), 4 => BitConverter.ToInt32(v), _ => BitConverter.ToInt64(v) },
            0x68 => v[0] != 0,
            0x6A or 0x6C => (double)new BigInteger(v.AsSpan(1), isUnsigned: true) * (v[0] == 1 ? 1 : -1) / Math.Pow(10, scale),
            0x6F => new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v)).AddMilliseconds(BitConverter.ToUInt32(v, 4) * 10 / 3.0)
                .ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
            _ => throw new NotSupportedException($"Parameter type 0x{type:X2} is not served."),
        };
    }

    // Runs each statement of the request on SQLite and answers a result set or a row count for each.
    void Execute(BinaryWriter w, string sql, IEnumerable<(string Name, object Value)> values)
    {
        var statements = Regex.Split(sql.Replace("\r", ""), @"\n(?=(?:INSERT|SELECT|UPDATE|DELETE)\b)");
        try
        {
            for (var i = 0; i < statements.Length; i++)
            {
                using var command = db.CreateCommand();
                // Only SELECT TOP (n) and CONVERT(Int, SCOPE_IDENTITY()) are rewritten, so SELECT
                // TOP (1) * FROM dbo.Users becomes SELECT * FROM dbo.Users LIMIT 1; any other
                // T-SQL goes to SQLite unchanged and fails there if SQLite rejects it.
                command.CommandText = Regex.Replace(Regex.Replace(statements[i], @"^SELECT TOP \((\d+)\) (.*)$", "SELECT $2 LIMIT $1", RegexOptions.Singleline),
                    @"CONVERT\(Int, *SCOPE_IDENTITY\(\)\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
                foreach (var (name, value) in values) command.Parameters.AddWithValue(name, value ?? DBNull.Value);
                using var reader = command.ExecuteReader();
                var more = i < statements.Length - 1 ? 0x01 : 0;
                if (reader.FieldCount == 0)
                {
                    Done(w, 0x10 | more, reader.RecordsAffected);
                    continue;
                }
                // The declared type of a column, else (an expression) the type of its value in the first row.
                string[] types = null;
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    types ??= DeclaredTypes(reader);
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
                types ??= DeclaredTypes(reader);
                w.Write((byte)0x81);
                w.Write((ushort)types.Length);
                for (var c = 0; c < types.Length; c++)
                {
                    WriteType(w, types[c]);
                    var name = Encoding.Unicode.GetBytes(reader.GetName(c));
                    w.Write((byte)(name.Length / 2));
                    w.Write(name);
                }
                foreach (var row in rows)
                {
                    w.Write((byte)0xD1);
                    for (var c = 0; c < types.Length; c++) WriteValue(w, types[c], row[c]);
                }
                Done(w, 0x10 | more, rows.Count);
            }
        }
        catch (SqliteException e)
        {
            Error(w, e.Message);
        }
    }

    static string[] DeclaredTypes(SqliteDataReader reader) =>
        Enumerable.Range(0, reader.FieldCount).Select(c => reader.GetDataTypeName(c).ToLowerInvariant()).ToArray();

    /// <summary>
    /// Only int types, bit, datetime, decimal and money keep their type; any other type, whether
    /// SQL Server's own or SQLite's, goes to the client as NVARCHAR text.
    /// </summary>
    static (byte Type, int Length) Kind(string declared) => declared switch
    {
        _ when declared.StartsWith("int") => (0x26, 4),
        "bit" => (0x68, 1),
        "datetime" => (0x6F, 8),
        _ when declared.StartsWith("decimal") || declared == "money" => (0x6A, 17),
        _ => (0xE7, 0),
    };

    static int[] PrecisionAndScale(string declared)
    {
        var m = Regex.Match(declared, @"\((\d+), *(\d+)\)");
        return m.Success ? [int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value)] : declared == "money" ? [19, 4] : [18, 0];
    }

    static void WriteType(BinaryWriter w, string declared)
    {
        w.Write(0);
        w.Write((ushort)0x0009);
        var (type, length) = Kind(declared);
        w.Write(type);
        if (type == 0xE7)
        {
            w.Write((ushort)8000);
            w.Write(Collation);
            return;
        }
        w.Write((byte)length);
        if (type == 0x6A) foreach (var n in PrecisionAndScale(declared)) w.Write((byte)n);
    }

    static void WriteValue(BinaryWriter w, string declared, object value)
    {
        var (type, length) = Kind(declared);
        if (value is null or DBNull)
        {
            if (type == 0xE7) w.Write((ushort)0xFFFF);
            else w.Write((byte)0);
            return;
        }
        if (type == 0xE7)
        {
            var text = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
            w.Write((ushort)text.Length);
            w.Write(text);
            return;
        }
        w.Write((byte)length);
        switch (type)
        {
            case 0x26: w.Write(Convert.ToInt32(value)); break;
            case 0x68: w.Write((byte)(Convert.ToInt64(value) != 0 ? 1 : 0)); break;
            case 0x6F:
                var time = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                w.Write((time.Date - new DateTime(1900, 1, 1)).Days);
                w.Write((uint)Math.Round(time.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            case 0x6A: // sign, then the value scaled to an integer, little-endian in 16 bytes
                var scaled = new BigInteger(Math.Round(Convert.ToDecimal(value, CultureInfo.InvariantCulture) * (decimal)Math.Pow(10, PrecisionAndScale(declared)[1])));
                w.Write((byte)(scaled.Sign < 0 ? 0 : 1));
                var magnitude = new byte[16];
                BigInteger.Abs(scaled).ToByteArray(isUnsigned: true).CopyTo(magnitude, 0);
                w.Write(magnitude);
                break;
        }
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(3 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write((byte)newValue.Length);
        w.Write(newValue);
        w.Write((byte)oldValue.Length);
        w.Write(oldValue);
    }

    static void Done(BinaryWriter w, int status, long count)
    {
        w.Write((byte)0xFD);
        w.Write((ushort)status);
        w.Write((ushort)0);
        w.Write(count);
    }

    static void Error(BinaryWriter w, string message)
    {
        var text = Encoding.Unicode.GetBytes(message);
        w.Write((byte)0xAA);
        w.Write((ushort)(14 + text.Length));
        // Every failure goes out with one fixed error number and severity, where SQL Server sends
        // each error's own number.
        w.Write(50000);
        w.Write(new byte[] { 1, 16 });
        w.Write((ushort)(text.Length / 2));
        w.Write(text);
        w.Write(new byte[] { 0, 0, 0, 0, 0, 0 });
        Done(w, 0x02, 0);
    }
}
