// Stand-in for Microsoft SQL Server, which cannot be had here. A small TDS 7.4 server on a
// loopback port that speaks enough of the protocol for Mono's SqlClient (PRELOGIN without
// encryption, LOGIN7, SQL batches, RPC calls of stored procedures and of sp_executesql) and hands
// every statement on to MariaDB through MySqlConnector. Nothing is canned: every answer comes from
// MariaDB. A stored-procedure call becomes CALL name(...), its parameters matched by name to the
// procedure's p_<name> parameters.
// Usage: SqlServer <port> <MariaDB connection string>
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MySqlConnector;

class TdsServer
{
    static string mariaDb;
    static readonly ConcurrentDictionary<string, string[]> procedureParameters = new ConcurrentDictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
        mariaDb = args.Length > 1 ? args[1] : "Server=127.0.0.1;User ID=sauna;Password=sauna;Database=sauna";
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            Task.Run(() => new TdsServer().Serve(client));
        }
    }

    NetworkStream stream;
    MySqlConnection db;

    void Serve(TcpClient client)
    {
        using (client)
        using (stream = client.GetStream())
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] message = ReadMessage(out type);
                    if (message == null) break;
                    switch (type)
                    {
                        case 0x12: Send(0x04, PreLoginResponse()); break;
                        // Any login is accepted: the user name and password in LOGIN7 are never
                        // read, and every session opens the one MariaDB connection string, whereas
                        // SQL Server checks the credentials.
                        case 0x10: Send(0x04, LoginResponse()); break;
                        // Batch text goes to MariaDB untranslated, so only statements MariaDB
                        // itself accepts succeed, and T-SQL-only syntax comes back as an error.
                        case 0x01: Send(0x04, Execute(BatchText(message), null, false)); break;
                        case 0x03: Send(0x04, Rpc(message)); break;
                        // Every other message type, including an attention (cancel) request, gets
                        // an error reply rather than the acknowledgement SQL Server sends.
                        default: Send(0x04, Error(new Exception("Unsupported request type " + type), 0xFD)); break;
                    }
                }
            }
            catch (IOException) { }
            finally { db?.Dispose(); }
        }
    }

    // ---- packets ----
    byte[] ReadMessage(out byte type)
    {
        var body = new MemoryStream();
        type = 0;
        var header = new byte[8];
        while (true)
        {
            if (!ReadFully(header)) return null;
            type = header[0];
            int length = (header[2] << 8) | header[3];
            var data = new byte[length - 8];
            if (!ReadFully(data)) return null;
            body.Write(data, 0, data.Length);
            if ((header[1] & 0x01) != 0) return body.ToArray();
        }
    }

    bool ReadFully(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    void Send(byte type, byte[] payload)
    {
        const int max = 4096 - 8;
        int offset = 0, packet = 1;
        do
        {
            int n = Math.Min(max, payload.Length - offset);
            bool last = offset + n >= payload.Length;
            var header = new byte[] { type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)packet++, 0 };
            stream.Write(header, 0, 8);
            stream.Write(payload, offset, n);
            offset += n;
        } while (offset < payload.Length);
        stream.Flush();
    }

    // ---- login ----
    static byte[] PreLoginResponse()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator, then the data.
        byte[][] options = { new byte[] { 15, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        var ms = new MemoryStream();
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            ms.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length }, 0, 5);
            offset += options[i].Length;
        }
        ms.WriteByte(0xFF);
        foreach (var o in options) ms.Write(o, 0, o.Length);
        return ms.ToArray();
    }

    byte[] LoginResponse()
    {
        db = new MySqlConnection(mariaDb);
        db.Open();
        var w = new TokenWriter();
        w.EnvChange(1, BVarChar(db.Database), BVarChar(""));
        w.EnvChange(7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
        // The packet size is always 4096, whatever the client asked for in LOGIN7, whereas SQL
        // Server grants the requested size within its limits.
        w.EnvChange(4, BVarChar("4096"), BVarChar("4096"));
        var ack = new MemoryStream();
        ack.WriteByte(1);
        ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }, 0, 4);
        byte[] name = BVarChar("Sauna SQL Server stand-in");
        ack.Write(name, 0, name.Length);
        ack.Write(new byte[] { 15, 0, 0, 0 }, 0, 4);
        w.Byte(0xAD); w.UShort(ack.Length); w.Bytes(ack.ToArray());
        w.Done(0xFD, 0, 0);
        return w.ToArray();
    }

    static byte[] BVarChar(string s)
    {
        var b = Encoding.Unicode.GetBytes(s);
        return new[] { (byte)s.Length }.Concat(b).ToArray();
    }

    // ---- requests ----
    static int SkipHeaders(byte[] m) => m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0;

    static string BatchText(byte[] m)
    {
        int start = SkipHeaders(m);
        return Encoding.Unicode.GetString(m, start, m.Length - start);
    }

    byte[] Rpc(byte[] m)
    {
        var r = new TdsReader(m, SkipHeaders(m));
        int nameLength = r.UShort();
        string procedure = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Chars(nameLength);
        r.UShort();
        var parameters = new List<KeyValuePair<string, object>>();
        while (!r.End)
        {
            string name = r.Chars(r.Byte());
            r.Byte();
            parameters.Add(new KeyValuePair<string, object>(name, r.TypedValue()));
        }
        try
        {
            if (procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                return Execute((string)parameters[0].Value, parameters.Skip(2).ToList(), true);
            string[] names = ProcedureParameters(procedure);
            var call = new StringBuilder("CALL " + procedure + "(");
            var values = new List<KeyValuePair<string, object>>();
            for (int i = 0; i < names.Length; i++)
            {
                // Output parameters are never sent back, and a procedure parameter the client did
                // not send is bound as NULL, whereas SQL Server returns output values and rejects
                // a missing parameter that has no default.
                var sent = parameters.FirstOrDefault(p => ("p_" + p.Key.TrimStart('@')).Equals(names[i], StringComparison.OrdinalIgnoreCase));
                call.Append(i > 0 ? ", " : "").Append("@a" + i);
                values.Add(new KeyValuePair<string, object>("@a" + i, sent.Value));
            }
            return Execute(call.Append(")").ToString(), values, true);
        }
        catch (Exception ex)
        {
            return Error(ex, 0xFE);
        }
    }

    string[] ProcedureParameters(string procedure)
    {
        return procedureParameters.GetOrAdd(procedure, p =>
        {
            var names = new List<string>();
            using (var cmd = new MySqlCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @p AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", db))
            {
                cmd.Parameters.AddWithValue("@p", p);
                using (var rd = cmd.ExecuteReader())
                    while (rd.Read()) names.Add(rd.GetString(0));
            }
            return names.ToArray();
        });
    }

    byte[] Execute(string sql, List<KeyValuePair<string, object>> parameters, bool rpc)
    {
        var w = new TokenWriter();
        byte doneToken = rpc ? (byte)0xFF : (byte)0xFD;
        try
        {
            using (var cmd = new MySqlCommand(sql, db))
            {
                foreach (var p in parameters ?? new List<KeyValuePair<string, object>>())
                    cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                using (var rd = cmd.ExecuteReader())
                {
                    do
                    {
                        if (rd.FieldCount == 0) continue;
                        var columns = rd.GetColumnSchema();
                        w.ColumnMetadata(rd, columns);
                        long rows = 0;
                        while (rd.Read()) { w.Row(rd, columns); rows++; }
                        w.Done(doneToken, 0x10 | (rpc ? 0 : 0x01), rows);
                    } while (rd.NextResult());
                    if (rd.RecordsAffected >= 0) w.Done(doneToken, 0x10 | (rpc ? 0 : 0x01), rd.RecordsAffected, 0xC5);
                }
            }
        }
        catch (Exception ex)
        {
            return Error(ex, rpc ? (byte)0xFE : (byte)0xFD);
        }
        if (rpc)
        {
            // The return status is always 0, where SQL Server reports the procedure's RETURN
            // value.
            w.Byte(0x79); w.Int(0);
            w.Done(0xFE, 0, 0);
        }
        else w.Done(0xFD, 0, 0);
        return w.ToArray();
    }

    static byte[] Error(Exception ex, byte doneToken)
    {
        var body = new TokenWriter();
        // Error numbers are 50000 plus the MariaDB error number, or 50000 alone, always at
        // severity 16 and state 1, so they never match SQL Server's own error numbers.
        body.Int(ex is MySqlException my ? 50000 + my.Number : 50000);
        body.Byte(1); body.Byte(16);
        body.UShort(ex.Message.Length); body.Bytes(Encoding.Unicode.GetBytes(ex.Message));
        body.Bytes(BVarChar("sauna")); body.Bytes(BVarChar("")); body.Int(1);
        var w = new TokenWriter();
        byte[] b = body.ToArray();
        w.Byte(0xAA); w.UShort(b.Length); w.Bytes(b);
        w.Done(doneToken, 0x02, 0);
        return w.ToArray();
    }
}

class TdsReader
{
    readonly byte[] m; int pos;
    public TdsReader(byte[] message, int start) { m = message; pos = start; }
    public bool End => pos >= m.Length;
    public byte Byte() => m[pos++];
    public int UShort() { int v = m[pos] | (m[pos + 1] << 8); pos += 2; return v; }
    public byte[] Take(int n) { var b = new byte[n]; Array.Copy(m, pos, b, 0, n); pos += n; return b; }
    public string Chars(int n) => Encoding.Unicode.GetString(Take(n * 2));

    /// <summary>
    /// Only int, bit, datetime, nvarchar and varbinary parameters are read, and any other type
    /// throws, whereas SQL Server accepts every parameter type.
    /// </summary>
    public object TypedValue()
    {
        byte type = Byte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6F:
                {
                    Byte();
                    int len = Byte();
                    if (len == 0) return null;
                    byte[] b = Take(len);
                    if (type == 0x68) return b[0] != 0;
                    if (type == 0x6F)
                        return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                    return BitConverter.ToInt32(b, 0);
                }
            case 0xE7: case 0xA5:
                {
                    int max = UShort();
                    bool text = type == 0xE7;
                    if (text) Take(5);
                    byte[] data;
                    if (max == 0xFFFF)
                    {
                        ulong total = BitConverter.ToUInt64(Take(8), 0);
                        if (total == ulong.MaxValue) return null;
                        var ms = new MemoryStream();
                        for (int chunk; (chunk = BitConverter.ToInt32(Take(4), 0)) != 0;) ms.Write(Take(chunk), 0, chunk);
                        data = ms.ToArray();
                    }
                    else
                    {
                        int len = UShort();
                        if (len == 0xFFFF) return null;
                        data = Take(len);
                    }
                    return text ? Encoding.Unicode.GetString(data) : (object)data;
                }
            default:
                throw new NotSupportedException("TDS parameter type 0x" + type.ToString("X2"));
        }
    }
}

class TokenWriter
{
    readonly MemoryStream ms = new MemoryStream();
    public void Byte(int b) => ms.WriteByte((byte)b);
    public void Bytes(byte[] b) => ms.Write(b, 0, b.Length);
    public void UShort(long v) { Byte((int)(v & 0xFF)); Byte((int)((v >> 8) & 0xFF)); }
    public void Int(int v) => Bytes(BitConverter.GetBytes(v));
    public byte[] ToArray() => ms.ToArray();

    /// <summary>A DONE token; a count of rows changed is marked as UPDATE (0xC5), as SqlClient counts only those.</summary>
    public void Done(byte token, int status, long rows, int command = 0xC1)
    {
        Byte(token); UShort(status); UShort(command); Bytes(BitConverter.GetBytes(rows));
    }

    public void EnvChange(int type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3); UShort(1 + newValue.Length + oldValue.Length); Byte(type); Bytes(newValue); Bytes(oldValue);
    }

    static Type Kind(System.Data.Common.DbColumn c)
    {
        Type t = c.DataType ?? typeof(string);
        return Nullable.GetUnderlyingType(t) ?? t;
    }

    public void ColumnMetadata(MySqlDataReader rd, IReadOnlyList<System.Data.Common.DbColumn> columns)
    {
        // Column types follow the .NET type MariaDB reports: integers become int or bigint,
        // decimals get precision 38 and a scale of at most 10, and all else becomes nvarchar(max),
        // unlike SQL Server's real column types.
        Byte(0x81); UShort(columns.Count);
        for (int i = 0; i < columns.Count; i++)
        {
            Type t = Kind(columns[i]);
            Int(0); UShort(0x01);
            if (t == typeof(int) || t == typeof(short) || t == typeof(sbyte) || t == typeof(byte) || t == typeof(ushort)) { Byte(0x26); Byte(4); }
            else if (t == typeof(long) || t == typeof(uint) || t == typeof(ulong)) { Byte(0x26); Byte(8); }
            else if (t == typeof(bool)) { Byte(0x68); Byte(1); }
            else if (t == typeof(DateTime)) { Byte(0x6F); Byte(8); }
            else if (t == typeof(decimal)) { Byte(0x6A); Byte(17); Byte(38); Byte(Scale(columns[i])); }
            else if (t == typeof(byte[])) { Byte(0xA5); UShort(0xFFFF); }
            else { Byte(0xE7); UShort(0xFFFF); Bytes(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); }
            string name = rd.GetName(i);
            Byte(name.Length); Bytes(Encoding.Unicode.GetBytes(name));
        }
    }

    static int Scale(System.Data.Common.DbColumn c) => Math.Min(c.NumericScale ?? 0, 10);

    public void Row(MySqlDataReader rd, IReadOnlyList<System.Data.Common.DbColumn> columns)
    {
        Byte(0xD1);
        for (int i = 0; i < columns.Count; i++)
        {
            Type t = Kind(columns[i]);
            object v = rd.IsDBNull(i) ? null : rd.GetValue(i);
            if (t == typeof(byte[]) || !(t.IsPrimitive || t == typeof(DateTime) || t == typeof(decimal)))
            {
                if (v == null) { Bytes(BitConverter.GetBytes(ulong.MaxValue)); continue; }
                byte[] data = v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                Bytes(BitConverter.GetBytes((ulong)data.Length));
                if (data.Length > 0) { Int(data.Length); Bytes(data); }
                Int(0);
                continue;
            }
            if (v == null) { Byte(0); continue; }
            if (t == typeof(long) || t == typeof(uint) || t == typeof(ulong)) { Byte(8); Bytes(BitConverter.GetBytes(Convert.ToInt64(v))); }
            else if (t == typeof(bool)) { Byte(1); Byte(Convert.ToBoolean(v) ? 1 : 0); }
            else if (t == typeof(DateTime))
            {
                var d = (DateTime)v;
                var days = (d.Date - new DateTime(1900, 1, 1)).Days;
                Byte(8); Int(days); Bytes(BitConverter.GetBytes((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3)));
            }
            else if (t == typeof(decimal))
            {
                decimal d = Math.Round(Convert.ToDecimal(v), Scale(columns[i]));
                var scaled = new System.Numerics.BigInteger(Math.Abs(d) * (decimal)Math.Pow(10, Scale(columns[i])));
                var bytes = new byte[16];
                var raw = scaled.ToByteArray();
                Array.Copy(raw, bytes, Math.Min(raw.Length, 16));
                Byte(17); Byte(d >= 0 ? 1 : 0); Bytes(bytes);
            }
            else { Byte(4); Int(Convert.ToInt32(v)); }
        }
    }
}
