// Stands in for SQL Server, which Prilelix.DAL reaches through System.Data.SqlClient and which
// cannot run here. A TDS listener on 127.0.0.1: it answers PRELOGIN without encryption, LOGIN7,
// SQL batches, connection resets and attentions; each connection is a session of its own. The
// T-SQL that the DAL sends runs on SQLite (Microsoft.Data.Sqlite), rewritten only where SQLite
// lacks it; result columns carry the SQL Server types of the schema's columns.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace StandIns;

/// <summary>
/// Mimics SQL Server for clients that connect over TDS, answering from a SQLite file made fresh
/// from a T-SQL schema and a seed script at construction. Each accepted socket gets its own thread
/// and its own Session, which holds a private SQLite connection and its transaction state. Incoming
/// packets are joined into a message, and SQL batch text is tokenized and split into statements.
/// Each statement is rewritten for SQLite and run, and its rows go back as COLMETADATA, ROW and
/// DONE tokens. Errors go back as ERROR and DONE tokens.
/// </summary>
sealed class SqlServerStandIn
{
    readonly string connectionString;
    int nextSpid = 51;

    public SqlServerStandIn(string schemaFile, string seedFile)
    {
        string path = Path.Combine(Path.GetTempPath(), "standins-sql-" + Environment.ProcessId + ".db");
        foreach (string suffix in new[] { "", "-wal", "-shm" })
            File.Delete(path + suffix);
        connectionString = new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, DefaultTimeout = 20 }.ToString();
        AppDomain.CurrentDomain.ProcessExit += (s, e) => { foreach (string suffix in new[] { "", "-wal", "-shm" }) File.Delete(path + suffix); };

        // The schema is T-SQL: identity keys become SQLite row ids, and text compares case-insensitively
        // as SQL Server's default collation does.
        string schema = File.ReadAllText(schemaFile);
        schema = Regex.Replace(schema, @"BIGINT IDENTITY\(1,1\) NOT NULL PRIMARY KEY", "INTEGER PRIMARY KEY AUTOINCREMENT");
        // NOCASE folds only ASCII letters, so 'É' and 'é' compare unequal here, unlike under SQL
        // Server's case-insensitive default collations.
        schema = Regex.Replace(schema, @"\b(N?VARCHAR\(\d+\)|NTEXT)", "$1 COLLATE NOCASE");
        using (var session = new Session(this))
        {
            session.ExecuteRaw("PRAGMA journal_mode=WAL");
            session.ExecuteRaw(schema);
            var (_, error) = session.Run(File.ReadAllText(seedFile));
            if (error != null)
                throw new InvalidOperationException("seed: " + error);
        }
    }

    public void Start(int port)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                int spid = Interlocked.Increment(ref nextSpid);
                new Thread(() => Serve(client, spid)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
        Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + port);
    }

    SqliteConnection OpenDatabase()
    {
        var db = new SqliteConnection(connectionString);
        db.Open();
        // GETDATE and NEWID return text, so a bare SELECT GETDATE() or SELECT NEWID() is typed by
        // its string value and reaches the client as nvarchar, not as SQL Server's datetime or
        // uniqueidentifier.
        db.CreateFunction("GETDATE", () => DateTime.Now.ToString(Session.DateFormat, CultureInfo.InvariantCulture), false);
        db.CreateFunction("NEWID", () => Guid.NewGuid().ToString(), false);
        return db;
    }

    // Runs one statement with its parameters on a connection of its own, as another client of
    // the database does.
    public void Execute(string sql, params (string Name, object Value)[] parameters)
    {
        using SqliteConnection db = OpenDatabase();
        using SqliteCommand command = db.CreateCommand();
        command.CommandText = sql;
        foreach (var (name, value) in parameters)
            command.Parameters.AddWithValue(name, value ?? DBNull.Value);
        command.ExecuteNonQuery();
    }

    // ---- TDS ----------------------------------------------------------------------------------

    const byte PacketReply = 0x04;
    /// <summary>
    /// The packet size is fixed, and the size a client requests in LOGIN7 is never read, unlike SQL
    /// Server, which takes up the client's value.
    /// </summary>
    const int PacketSize = 4096;

    void Serve(TcpClient client, int spid)
    {
        using (client)
        using (var session = new Session(this))
        {
            NetworkStream stream = client.GetStream();
            try
            {
                while (true)
                {
                    var (type, status, payload) = ReadMessage(stream);
                    if (payload == null)
                        return;
                    var reply = new MemoryStream();
                    switch (type)
                    {
                        case 0x12: // PRELOGIN
                            // Encryption is answered as not supported whatever the client asks,
                            // while SQL Server can offer or require TLS.
                            WritePreLogin(reply);
                            break;
                        case 0x10: // LOGIN7
                            // LOGIN7's contents are ignored: no user or password is checked, and
                            // the database named there is not selected, since the reply always
                            // reports database Prilelix.
                            WriteLoginAck(reply);
                            break;
                        case 0x01: // SQL batch
                            if ((status & 0x08) != 0)
                                session.Reset();
                            WriteBatch(reply, session, BatchText(payload));
                            break;
                        case 0x06: // attention
                            WriteDone(reply, 0x0020, 0, 0);
                            break;
                        default:
                            // RPC requests get this error, while SQL Server runs them; SqlClient
                            // sends parameterized commands as RPC calls to sp_executesql, so only
                            // commands without parameters work here.
                            WriteError(reply, "Only SQL batches are served by this stand-in.");
                            WriteDone(reply, 0x0002, 0, 0);
                            break;
                    }
                    SendMessage(stream, reply.ToArray(), spid);
                }
            }
            catch (IOException)
            {
            }
        }
    }

    static (byte, byte, byte[]) ReadMessage(Stream stream)
    {
        var payload = new MemoryStream();
        byte type = 0, status = 0, first = 0;
        var header = new byte[8];
        do
        {
            if (!ReadExactly(stream, header, 8))
                return (0, 0, null);
            type = header[0];
            status = header[1];
            if (payload.Length == 0)
                first = status;
            int length = (header[2] << 8) | header[3];
            var body = new byte[length - 8];
            if (!ReadExactly(stream, body, body.Length))
                return (0, 0, null);
            payload.Write(body);
        } while ((status & 0x01) == 0);
        return (type, first, payload.ToArray());
    }

    static bool ReadExactly(Stream stream, byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n <= 0)
                return false;
            read += n;
        }
        return true;
    }

    static void SendMessage(Stream stream, byte[] data, int spid)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int chunk = Math.Min(PacketSize - 8, data.Length - offset);
            bool last = offset + chunk >= data.Length;
            var packet = new byte[chunk + 8];
            packet[0] = PacketReply;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((chunk + 8) >> 8);
            packet[3] = (byte)(chunk + 8);
            packet[4] = (byte)(spid >> 8);
            packet[5] = (byte)spid;
            packet[6] = packetId++;
            Buffer.BlockCopy(data, offset, packet, 8, chunk);
            stream.Write(packet, 0, packet.Length);
            offset += chunk;
        } while (offset < data.Length);
        stream.Flush();
    }

    static string BatchText(byte[] payload)
    {
        // TDS 7.2 and later put ALL_HEADERS (its total length first) before the text.
        int skip = 0;
        if (payload.Length >= 4)
        {
            int total = BitConverter.ToInt32(payload, 0);
            if (total >= 4 && total <= payload.Length)
                skip = total;
        }
        return Encoding.Unicode.GetString(payload, skip, payload.Length - skip);
    }

    static void WritePreLogin(MemoryStream reply)
    {
        // Options VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, then the data.
        byte[][] data = { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        int offset = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            reply.WriteByte((byte)i);
            WriteUInt16BE(reply, offset);
            WriteUInt16BE(reply, data[i].Length);
            offset += data[i].Length;
        }
        reply.WriteByte(0xFF);
        foreach (byte[] d in data)
            reply.Write(d);
    }

    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    static void WriteLoginAck(MemoryStream reply)
    {
        WriteEnvChange(reply, 1, "Prilelix", "master");
        WriteEnvChange(reply, 2, "us_english", "");
        var collation = new MemoryStream();
        collation.WriteByte(7);
        collation.WriteByte((byte)Collation.Length);
        collation.Write(Collation);
        collation.WriteByte(0);
        reply.WriteByte(0xE3);
        WriteUInt16(reply, (int)collation.Length);
        reply.Write(collation.ToArray());
        WriteEnvChange(reply, 4, PacketSize.ToString(CultureInfo.InvariantCulture), PacketSize.ToString(CultureInfo.InvariantCulture));

        var ack = new MemoryStream();
        ack.WriteByte(1);
        ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        WriteBVarChar(ack, "Microsoft SQL Server");
        ack.Write(new byte[] { 11, 0, 0x0B, 0xB8 });
        reply.WriteByte(0xAD);
        WriteUInt16(reply, (int)ack.Length);
        reply.Write(ack.ToArray());
        WriteDone(reply, 0, 0, 0);
    }

    static void WriteEnvChange(MemoryStream reply, byte type, string newValue, string oldValue)
    {
        var body = new MemoryStream();
        body.WriteByte(type);
        WriteBVarChar(body, newValue);
        WriteBVarChar(body, oldValue);
        reply.WriteByte(0xE3);
        WriteUInt16(reply, (int)body.Length);
        reply.Write(body.ToArray());
    }

    static void WriteBatch(MemoryStream reply, Session session, string sql)
    {
        var (results, error) = session.Run(sql);
        for (int i = 0; i < results.Count; i++)
        {
            Result result = results[i];
            if (result.Columns != null)
            {
                WriteColumns(reply, result.Columns);
                foreach (object[] row in result.Rows)
                    WriteRow(reply, result.Columns, row);
            }
            bool more = error != null || i < results.Count - 1;
            int status = (more ? 0x0001 : 0) | (result.Command != 0 ? 0x0010 : 0);
            WriteDone(reply, status, result.Command, result.Count);
        }
        if (error != null)
        {
            WriteError(reply, error);
            WriteDone(reply, 0x0002, 0, 0);
        }
        else if (results.Count == 0)
        {
            WriteDone(reply, 0, 0, 0);
        }
    }

    static void WriteColumns(MemoryStream reply, Column[] columns)
    {
        reply.WriteByte(0x81);
        WriteUInt16(reply, columns.Length);
        foreach (Column column in columns)
        {
            WriteUInt32(reply, 0);
            WriteUInt16(reply, 0x0001);
            switch (column.Type)
            {
                case SqlType.BigInt: reply.WriteByte(0x26); reply.WriteByte(8); break;
                case SqlType.Int: reply.WriteByte(0x26); reply.WriteByte(4); break;
                case SqlType.Bit: reply.WriteByte(0x68); reply.WriteByte(1); break;
                case SqlType.DateTime: reply.WriteByte(0x6F); reply.WriteByte(8); break;
                // Decimals go out with precision 38 and scale 0, and WriteRow rounds each value to
                // a whole number, so 12.75 reaches the client as 13. SQL Server keeps the column's
                // declared scale.
                case SqlType.Decimal: reply.WriteByte(0x6A); reply.WriteByte(17); reply.WriteByte(38); reply.WriteByte(0); break;
                case SqlType.Float: reply.WriteByte(0x6D); reply.WriteByte(8); break;
                case SqlType.Guid: reply.WriteByte(0x24); reply.WriteByte(16); break;
                case SqlType.VarBinary: reply.WriteByte(0xA5); WriteUInt16(reply, 0xFFFF); break;
                // Every column whose type is not listed above, char and varchar included, is sent
                // as nvarchar(max) rather than with its declared type and length.
                default: reply.WriteByte(0xE7); WriteUInt16(reply, 0xFFFF); reply.Write(Collation); break;
            }
            WriteBVarChar(reply, column.Name);
        }
    }

    static void WriteRow(MemoryStream reply, Column[] columns, object[] row)
    {
        reply.WriteByte(0xD1);
        for (int i = 0; i < columns.Length; i++)
        {
            object value = row[i];
            SqlType type = columns[i].Type;
            if (value == null || value is DBNull)
            {
                if (type == SqlType.NVarChar || type == SqlType.VarBinary)
                    reply.Write(BitConverter.GetBytes(ulong.MaxValue));
                else
                    reply.WriteByte(0);
                continue;
            }
            switch (type)
            {
                case SqlType.BigInt:
                    reply.WriteByte(8); reply.Write(BitConverter.GetBytes(Convert.ToInt64(value, CultureInfo.InvariantCulture))); break;
                case SqlType.Int:
                    reply.WriteByte(4); reply.Write(BitConverter.GetBytes(Convert.ToInt32(value, CultureInfo.InvariantCulture))); break;
                case SqlType.Bit:
                    reply.WriteByte(1); reply.WriteByte((byte)(Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0 ? 1 : 0)); break;
                case SqlType.DateTime:
                    DateTime date = value is string s ? DateTime.Parse(s, CultureInfo.InvariantCulture) : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                    reply.WriteByte(8);
                    reply.Write(BitConverter.GetBytes((int)(date.Date - new DateTime(1900, 1, 1)).TotalDays));
                    reply.Write(BitConverter.GetBytes((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3)));
                    break;
                case SqlType.Decimal:
                    decimal number = Math.Round(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
                    int[] bits = decimal.GetBits(Math.Abs(number));
                    reply.WriteByte(17);
                    reply.WriteByte((byte)(number < 0 ? 0 : 1));
                    reply.Write(BitConverter.GetBytes(bits[0])); reply.Write(BitConverter.GetBytes(bits[1]));
                    reply.Write(BitConverter.GetBytes(bits[2])); reply.Write(BitConverter.GetBytes(0));
                    break;
                case SqlType.Float:
                    reply.WriteByte(8); reply.Write(BitConverter.GetBytes(Convert.ToDouble(value, CultureInfo.InvariantCulture))); break;
                case SqlType.Guid:
                    reply.WriteByte(16); reply.Write((value is byte[] g ? new Guid(g) : Guid.Parse(Convert.ToString(value, CultureInfo.InvariantCulture))).ToByteArray()); break;
                case SqlType.VarBinary:
                    WritePlp(reply, value as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture))); break;
                default:
                    WritePlp(reply, Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture))); break;
            }
        }
    }

    static void WritePlp(MemoryStream reply, byte[] data)
    {
        reply.Write(BitConverter.GetBytes((ulong)data.Length));
        if (data.Length > 0)
        {
            WriteUInt32(reply, data.Length);
            reply.Write(data);
        }
        WriteUInt32(reply, 0);
    }

    static void WriteDone(MemoryStream reply, int status, int command, long count)
    {
        reply.WriteByte(0xFD);
        WriteUInt16(reply, status);
        WriteUInt16(reply, command);
        reply.Write(BitConverter.GetBytes(count));
    }

    static void WriteError(MemoryStream reply, string message)
    {
        var body = new MemoryStream();
        // Every error carries number 50000, state 1 and severity 16. SQL Server reports the
        // error's own number, so a client that tests SqlException.Number sees only 50000 here.
        WriteUInt32(body, 50000);
        body.WriteByte(1);
        body.WriteByte(16);
        WriteUInt16(body, message.Length);
        body.Write(Encoding.Unicode.GetBytes(message));
        WriteBVarChar(body, "StandIns");
        WriteBVarChar(body, "");
        WriteUInt32(body, 1);
        reply.WriteByte(0xAA);
        WriteUInt16(reply, (int)body.Length);
        reply.Write(body.ToArray());
    }

    static void WriteBVarChar(Stream stream, string text)
    {
        stream.WriteByte((byte)text.Length);
        stream.Write(Encoding.Unicode.GetBytes(text));
    }

    static void WriteUInt16(Stream stream, int value) => stream.Write(BitConverter.GetBytes((ushort)value));
    static void WriteUInt16BE(Stream stream, int value) { stream.WriteByte((byte)(value >> 8)); stream.WriteByte((byte)value); }
    static void WriteUInt32(Stream stream, int value) => stream.Write(BitConverter.GetBytes(value));

    // ---- sessions and T-SQL ---------------------------------------------------------------------

    enum SqlType { BigInt, Int, Bit, NVarChar, DateTime, Decimal, Float, Guid, VarBinary }

    sealed record Column(string Name, SqlType Type);

    sealed record Result(int Command, long Count, Column[] Columns, List<object[]> Rows);

    // DONE's CurCmd for each kind of statement.
    const int CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

    sealed class Session : IDisposable
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        readonly SqliteConnection db;
        bool inTransaction, writing;

        public Session(SqlServerStandIn server)
        {
            db = server.OpenDatabase();
        }

        public void ExecuteRaw(string sql)
        {
            using var command = db.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }

        // A pooled connection handed out again: its open transaction is rolled back.
        public void Reset()
        {
            if (writing)
                ExecuteRaw("ROLLBACK");
            inTransaction = writing = false;
        }

        public void Dispose()
        {
            Reset();
            db.Dispose();
        }

        // Runs each statement of the batch in turn; the first error ends the batch.
        public (List<Result>, string) Run(string batch)
        {
            var results = new List<Result>();
            try
            {
                foreach (List<Token> statement in TSql.Split(TSql.Tokenize(batch)))
                    results.Add(Execute(statement));
                return (results, null);
            }
            catch (Exception e) when (e is SqliteException || e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                // Any error stops the batch here, even where SQL Server would go on with the next
                // statement, and the statements already run stay applied.
                return (results, e.Message);
            }
        }

        Result Execute(List<Token> statement)
        {
            string first = statement[0].Text.ToUpperInvariant();
            string second = statement.Count > 2 ? statement[2].Text.ToUpperInvariant() : "";
            if ((first == "BEGIN" && second.StartsWith("TRAN", StringComparison.Ordinal)) || first == "COMMIT" || first == "ROLLBACK")
            {
                // A transaction takes SQLite's write lock at its first change, so that sessions
                // which only read never block the others.
                if (writing)
                    ExecuteRaw(first == "ROLLBACK" ? "ROLLBACK" : "COMMIT");
                writing = false;
                inTransaction = first == "BEGIN";
                return new Result(0, 0, null, null);
            }
            if (first == "SET")
                return new Result(0, 0, null, null); // session options such as IDENTITY_INSERT: SQLite takes keys as given

            using var command = db.CreateCommand();
            command.CommandText = TSql.Rewrite(statement);
            if (first == "SELECT")
            {
                using SqliteDataReader reader = command.ExecuteReader();
                var rows = new List<object[]>();
                var declared = new string[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                    declared[i] = DeclaredType(reader, i);
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                    for (int i = 0; i < reader.FieldCount; i++)
                        declared[i] ??= DeclaredType(reader, i);
                }
                var columns = new Column[reader.FieldCount];
                for (int i = 0; i < columns.Length; i++)
                    columns[i] = new Column(reader.GetName(i), TypeOf(declared[i], rows, i));
                return new Result(CmdSelect, rows.Count, columns, rows);
            }
            if (inTransaction && !writing)
            {
                ExecuteRaw("BEGIN IMMEDIATE");
                writing = true;
            }
            int changed = command.ExecuteNonQuery();
            return new Result(first == "INSERT" ? CmdInsert : first == "DELETE" ? CmdDelete : first == "UPDATE" ? CmdUpdate : 0, changed, null, null);
        }

        static string DeclaredType(SqliteDataReader reader, int i)
        {
            try
            {
                return reader.GetDataTypeName(i).ToUpperInvariant();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        // The schema's own type where the column comes from a table; for an expression, the kind
        // of the values it gave.
        static SqlType TypeOf(string declared, List<object[]> rows, int i)
        {
            switch (declared)
            {
                case "INTEGER": case "BIGINT": return SqlType.BigInt;
                case "INT": case "SMALLINT": case "TINYINT": return SqlType.Int;
                case "BIT": return SqlType.Bit;
                case "DATETIME": return SqlType.DateTime;
                case "DECIMAL": case "NUMERIC": return SqlType.Decimal;
                case "FLOAT": case "REAL": return SqlType.Float;
                case "UNIQUEIDENTIFIER": return SqlType.Guid;
                case "IMAGE": return SqlType.VarBinary;
                case "BLOB":
                case null:
                    object value = rows.Select(r => r[i]).FirstOrDefault(v => v != null && !(v is DBNull));
                    return value is long ? SqlType.BigInt : value is double ? SqlType.Float : value is byte[] ? SqlType.VarBinary : SqlType.NVarChar;
                default: return SqlType.NVarChar;
            }
        }
    }

    enum TokenKind { Space, Word, Name, String, Number, Symbol }

    sealed record Token(TokenKind Kind, string Text);

    static class TSql
    {
        static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
            { "SELECT", "INSERT", "UPDATE", "DELETE", "BEGIN", "COMMIT", "ROLLBACK" };

        public static List<Token> Tokenize(string sql)
        {
            var tokens = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                    tokens.Add(new Token(TokenKind.Space, " "));
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    tokens.Add(new Token(TokenKind.Space, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''))
                {
                    // N'...' is a Unicode literal; SQLite's literals are all Unicode.
                    if (c != '\'') start = ++i;
                    i++;
                    while (i < sql.Length && !(sql[i] == '\'' && (i + 1 >= sql.Length || sql[i + 1] != '\'')))
                        i += sql[i] == '\'' ? 2 : 1;
                    i++;
                    tokens.Add(new Token(TokenKind.String, sql.Substring(start, Math.Min(i, sql.Length) - start)));
                }
                else if (c == '[')
                {
                    while (i < sql.Length && sql[i] != ']') i++;
                    i++;
                    tokens.Add(new Token(TokenKind.Name, sql.Substring(start, Math.Min(i, sql.Length) - start)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                    tokens.Add(new Token(TokenKind.Word, sql.Substring(start, i - start)));
                }
                else if (char.IsDigit(c))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    tokens.Add(new Token(TokenKind.Number, sql.Substring(start, i - start)));
                }
                else
                {
                    i++;
                    tokens.Add(new Token(TokenKind.Symbol, c.ToString()));
                }
            }
            return tokens;
        }

        // A batch holds statements one after the other, with or without semicolons: a new one
        // starts at a statement keyword outside parentheses, unless it continues the current one
        // (INSERT ... SELECT, UNION SELECT).
        public static List<List<Token>> Split(List<Token> tokens)
        {
            var statements = new List<List<Token>>();
            var current = new List<Token>();
            int depth = 0;
            foreach (Token token in tokens)
            {
                if (token.Kind == TokenKind.Space)
                {
                    if (current.Count > 0) current.Add(token);
                    continue;
                }
                if (token.Text == "(") depth++;
                if (token.Text == ")") depth--;
                bool starts = depth == 0 && token.Kind == TokenKind.Word && Starters.Contains(token.Text) && current.Count > 0;
                if (starts && token.Text.Equals("SELECT", StringComparison.OrdinalIgnoreCase))
                {
                    string previous = current.Last(t => t.Kind != TokenKind.Space).Text.ToUpperInvariant();
                    bool insertSelect = current[0].Text.Equals("INSERT", StringComparison.OrdinalIgnoreCase)
                        && !current.Any(t => t.Text.Equals("VALUES", StringComparison.OrdinalIgnoreCase));
                    starts = !insertSelect && previous != "UNION" && previous != "ALL" && previous != "EXCEPT" && previous != "INTERSECT";
                }
                if (starts || token.Text == ";")
                {
                    if (current.Count > 0) statements.Add(Trim(current));
                    current = new List<Token>();
                    if (token.Text == ";") continue;
                }
                current.Add(token);
            }
            if (current.Count > 0) statements.Add(Trim(current));
            return statements;
        }

        static List<Token> Trim(List<Token> statement)
        {
            while (statement.Count > 0 && statement[^1].Kind == TokenKind.Space)
                statement.RemoveAt(statement.Count - 1);
            return statement;
        }

        static int Next(List<Token> tokens, int i)
        {
            i++;
            while (i < tokens.Count && tokens[i].Kind == TokenKind.Space) i++;
            return i;
        }

        static bool Is(List<Token> tokens, int i, string text) => i < tokens.Count && tokens[i].Text.Equals(text, StringComparison.OrdinalIgnoreCase);

        // What SQLite lacks: TOP n (as LIMIT n at the end of its SELECT), @@IDENTITY, DELETE
        // without FROM, CAST(... AS DATETIME) of a literal, and LIKE's bracket escapes.
        public static string Rewrite(List<Token> tokens)
        {
            var sql = new StringBuilder();
            var limits = new Stack<(int Depth, string Count)>();
            int depth = 0;
            for (int i = 0; i < tokens.Count; i++)
            {
                Token token = tokens[i];
                string upper = token.Text.ToUpperInvariant();
                if (token.Text == "(") depth++;
                if (token.Text == ")")
                {
                    while (limits.Count > 0 && limits.Peek().Depth == depth)
                        sql.Append(" LIMIT ").Append(limits.Pop().Count).Append(' ');
                    depth--;
                }
                if (token.Kind == TokenKind.Word && upper == "SELECT")
                {
                    sql.Append(token.Text);
                    int j = Next(tokens, i);
                    if (Is(tokens, j, "DISTINCT"))
                    {
                        sql.Append(" DISTINCT");
                        i = j;
                        j = Next(tokens, i);
                    }
                    int n = Next(tokens, j);
                    if (Is(tokens, j, "TOP") && n < tokens.Count && tokens[n].Kind == TokenKind.Number)
                    {
                        limits.Push((depth, tokens[n].Text));
                        i = n;
                    }
                    continue;
                }
                if (token.Kind == TokenKind.Word && upper == "@@IDENTITY")
                {
                    sql.Append("last_insert_rowid()");
                    continue;
                }
                if (token.Kind == TokenKind.Word && upper == "DELETE" && !Is(tokens, Next(tokens, i), "FROM"))
                {
                    sql.Append("DELETE FROM");
                    continue;
                }
                if (token.Kind == TokenKind.Word && upper == "CAST")
                {
                    int open = Next(tokens, i), literal = Next(tokens, open), asWord = Next(tokens, literal), type = Next(tokens, asWord), close = Next(tokens, type);
                    if (Is(tokens, open, "(") && literal < tokens.Count && tokens[literal].Kind == TokenKind.String
                        && Is(tokens, asWord, "AS") && Is(tokens, type, "DATETIME") && Is(tokens, close, ")"))
                    {
                        string text = tokens[literal].Text.Trim('\'');
                        sql.Append('\'').Append(DateTime.Parse(text, CultureInfo.InvariantCulture).ToString(Session.DateFormat, CultureInfo.InvariantCulture)).Append('\'');
                        i = close;
                        continue;
                    }
                }
                if (token.Kind == TokenKind.Word && upper == "LIKE")
                {
                    int literal = Next(tokens, i);
                    if (literal < tokens.Count && tokens[literal].Kind == TokenKind.String)
                    {
                        sql.Append("LIKE ").Append(LikePattern(tokens[literal].Text)).Append(" ESCAPE '\\'");
                        i = literal;
                        continue;
                    }
                }
                sql.Append(token.Text);
            }
            while (limits.Count > 0)
                sql.Append(" LIMIT ").Append(limits.Pop().Count);
            return sql.ToString();
        }

        // SQL Server's [x] classes become escapes; a class of several characters matches any one.
        static string LikePattern(string literal)
        {
            string pattern = literal.Substring(1, literal.Length - 2);
            var result = new StringBuilder("'");
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                if (c == '[')
                {
                    int end = pattern.IndexOf(']', i + 2);
                    if (end > 0)
                    {
                        string set = new string(pattern.Substring(i + 1, end - i - 1).Distinct().ToArray());
                        result.Append(set.Length == 1 ? "\\" + set : "_");
                        i = end;
                        continue;
                    }
                }
                if (c == '\\')
                    result.Append('\\');
                result.Append(c);
            }
            return result.Append('\'').ToString();
        }
    }
}
