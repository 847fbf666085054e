// Stands in for one SQL Server connection: login, SQL batches, RPC (stored procedures, sp_executesql), transactions;
// every statement runs on MariaDB through MySqlConnector, after TSql turns it into MariaDB SQL.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

namespace SqlServerStub
{
    class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string msg) : base(msg) { Number = number; }
    }

    partial class Session
    {
        readonly TdsStream t;
        MySqlConnection db;
        string database = "master", loginDatabase;
        int returnStatus;
        long tranId;
        bool noCount;
        readonly List<string> globalTemps = new List<string>();
        bool returned;

        public Session(TcpClient c) : this(c.GetStream()) { }
        Session(System.IO.Stream s) { t = new TdsStream(s); }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type = t.ReadMessage(out var p);
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(p); break;
                        case 0x11: break; // SSPI continuation: the login was already accepted
                        case 0x01: Request(() => Batch(Encoding.Unicode.GetString(p, AllHeaders(p), p.Length - AllHeaders(p)), false)); break;
                        case 0x03: Request(() => Rpc(p)); break;
                        case 0x0E: Request(() => TransactionManager(p)); break;
                        case 0x06: t.Done(0xFD, 0x20, 0); t.Flush(); break;
                        default: throw new InvalidOperationException("packet type " + type);
                    }
                }
            }
            catch (Exception e) when (e is System.IO.EndOfStreamException || e is System.IO.IOException) { }
            catch (Exception e) { Console.Error.WriteLine("session: " + e); }
            finally
            {
                // A global temporary table is dropped when this session ends even if another
                // session still uses it; SQL Server keeps it until the last session referring to
                // it lets go.
                foreach (var g in globalTemps) try { Mdb($"DROP TABLE IF EXISTS `{g}`"); } catch (SqlError) { }
                db?.Dispose();
            }
        }

        static int AllHeaders(byte[] p)
        {
            var r = new TdsReader(p); r.SkipAllHeaders(); return r.Pos;
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION (2 = not supported, so the login goes in clear), INSTOPT, THREADID, MARS
            var opts = new (byte tok, byte[] data)[] {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }),
                (3, new byte[4]), (4, new byte[] { 0 }) };
            var head = new List<byte>(); var body = new List<byte>();
            int off = opts.Length * 5 + 1;
            foreach (var (tok, data) in opts)
            {
                head.Add(tok); head.Add((byte)((off + body.Count) >> 8)); head.Add((byte)(off + body.Count));
                head.Add((byte)(data.Length >> 8)); head.Add((byte)data.Length); body.AddRange(data);
            }
            head.Add(0xFF); head.AddRange(body);
            t.RawPacket(4, head.ToArray());
        }

        void Login(byte[] p)
        {
            int packetSize = BitConverter.ToInt32(p, 8);
            string dbName = TdsReader.LoginField(p, 68), user = TdsReader.LoginField(p, 40);
            // A SQL login (user/password) is let in when MariaDB accepts it as one of its accounts, and the session then
            // runs as that account; an SSPI blob (no user name) is accepted as it comes.
            try
            {
                db = new MySqlConnection(user == "" ? Program.MariaDb
                    : new MySqlConnectionStringBuilder(Program.MariaDb) { UserID = user, Password = TdsReader.LoginPassword(p) }.ConnectionString);
                db.Open();
                Use(string.IsNullOrEmpty(dbName) ? "master" : dbName);
                loginDatabase = database;
            }
            catch (Exception e)
            {
                if (e is MySqlException { Number: 1045 }) t.Message(true, 18456, 14, $"Login failed for user '{user}'.");
                else t.Message(true, 4060, 11, e is SqlError ? e.Message : $"Cannot open database \"{dbName}\" requested by the login. {e.Message}");
                t.Done(0xFD, TdsStream.DoneError, 0); t.Flush();
                return;
            }
            t.EnvChange(1, database, "master");
            t.EnvCollation();
            // The language is always reported as us_english, whatever language the login asks for;
            // SQL Server answers with the login's language.
            t.EnvChange(2, "us_english", "");
            t.LoginAck();
            if (packetSize >= 512 && packetSize <= 32767) { t.EnvChange(4, packetSize.ToString(), "4096"); }
            t.Done(0xFD, 0, 0);
            t.Flush();
            if (packetSize >= 512 && packetSize <= 32767) t.PacketSize = packetSize;
        }

        void Use(string name)
        {
            name = TSql.Unquote(name);
            try { Mdb("USE `" + name + "`"); }
            catch (SqlError) { throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly."); }
            database = name;
        }

        /// <summary>Runs one request; an error ends it with an ERROR token, as SQL Server aborts the batch.</summary>
        void Request(Action run)
        {
            returnStatus = 0; returned = false;
            try
            {
                if (t.ResetConnection) // sp_reset_connection of a pooled connection: back to the login's state
                {
                    // Only the transaction, NOCOUNT and the database are reset here; temporary
                    // tables and other SET options stay, whereas SQL Server's sp_reset_connection
                    // drops the session's temporary tables too.
                    Mdb("ROLLBACK"); noCount = false;
                    if (!database.Equals(loginDatabase, StringComparison.OrdinalIgnoreCase)) Use(loginDatabase);
                }
                run();
                t.Done(0xFD, 0, 0);
            }
            catch (Exception e)
            {
                // Every error ends the whole request, always with severity 16; SQL Server goes on
                // with the next statement after statement-level errors such as a duplicate key
                // (2627) unless XACT_ABORT is on.
                int n = e is SqlError se ? se.Number : 50000;
                // a fault of the stand-in may leave a token half written: then only the error goes out
                if (!(e is SqlError) && !(e is MySqlException)) { Console.Error.WriteLine("request: " + e); t.Discard(); }
                t.Message(true, n, 16, e.Message);
                t.Done(0xFD, TdsStream.DoneError, 0);
            }
            t.Flush();
        }

        // ---- MariaDB ----

        /// <summary>Runs MariaDB SQL without results.</summary>
        void Mdb(string sql, params (string, object)[] ps)
        {
            using var cmd = Cmd(sql, ps);
            Wrap(() => cmd.ExecuteNonQuery());
        }

        List<object[]> Rows(string sql, params (string, object)[] ps)
        {
            using var cmd = Cmd(sql, ps);
            var rows = new List<object[]>();
            Wrap(() =>
            {
                using var r = cmd.ExecuteReader();
                while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); rows.Add(v); }
            });
            return rows;
        }

        MySqlCommand Cmd(string sql, (string, object)[] ps)
        {
            var cmd = new MySqlCommand(sql, db) { CommandTimeout = 0 };
            foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
            if (sql.StartsWith("SET ")) foreach (var (n, v) in ps) if (v is DateTime) cmd.CommandText = System.Text.RegularExpressions.Regex.Replace(cmd.CommandText, "= " + n + @"\b", $"= CAST({n} AS DATETIME(3))");
            return cmd;
        }

        static void Wrap(Action a)
        {
            try { a(); }
            catch (MySqlException e) { throw new SqlError(MapError(e.Number), e.Message); }
        }

        /// <summary>
        /// A MariaDB error not in this table is reported as 50000, not as the number SQL Server
        /// would give for the same fault.
        /// </summary>
        static int MapError(int n) => n switch
        {
            1062 => 2627, 1146 => 208, 1049 => 911, 1054 => 207, 1064 => 102, 1305 => 2812, 1050 => 2714, 1051 => 3701, 1213 => 1205,
            _ => 50000,
        };

        /// <summary>Runs MariaDB SQL and sends each result set and row count to the client.</summary>
        void Send(string sql, bool inProc, params (string, object)[] ps)
        {
            using var cmd = Cmd(sql, ps);
            Wrap(() =>
            {
                using var r = cmd.ExecuteReader();
                do
                {
                    if (r.FieldCount == 0) continue;
                    var rows = new List<object[]>();
                    while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); rows.Add(v); }
                    var cols = Columns(r, rows);
                    t.ColMetadata(cols);
                    foreach (var row in rows) t.Row(cols, row);
                    // Result sets always carry their row count here, even with NOCOUNT on, where
                    // SQL Server leaves the count out.
                    t.Done(inProc ? (byte)0xFF : (byte)0xFD, TdsStream.DoneMore | TdsStream.DoneCount, rows.Count);
                } while (r.NextResult());
                int cur = DmlCommand(sql);
                if (r.RecordsAffected >= 0 && cur != 0)
                    t.Done(inProc ? (byte)0xFF : (byte)0xFD, TdsStream.DoneMore | (noCount ? 0 : TdsStream.DoneCount), r.RecordsAffected, cur);
            });
        }

        /// <summary>The TDS command code of a row count (SqlClient counts rows affected only for these).</summary>
        static int DmlCommand(string sql)
        {
            var w = sql.TrimStart().Split(' ', '\t', '\r', '\n')[0].ToUpperInvariant();
            return w switch { "INSERT" or "REPLACE" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
        }

        /// <summary>TDS types for MariaDB columns. An integer computed by an expression (COUNT, a literal, SUM of
        /// integers) goes out as a 4-byte int when its values fit, as SQL Server types it.</summary>
        static List<Col> Columns(MySqlDataReader r, List<object[]> rows)
        {
            var schema = r.GetColumnSchema();
            var cols = new List<Col>();
            for (int i = 0; i < r.FieldCount; i++)
            {
                var s = (MySqlDbColumn)schema[i];
                var c = new Col { Name = s.ColumnName };
                bool expr = string.IsNullOrEmpty(s.BaseTableName);
                int ci = i;
                bool fits() => rows.All(v => v[ci] is DBNull || (Convert.ToDecimal(v[ci]) is var d && d >= int.MinValue && d <= int.MaxValue && d == Math.Truncate(d)));
                switch (s.ProviderType)
                {
                    case MySqlDbType.Bool: c.Type = 0x68; c.Len = 1; break;
                    case MySqlDbType.Bit: if (s.ColumnSize == 1) { c.Type = 0x68; c.Len = 1; } else { c.Type = 0x26; c.Len = 8; } break;
                    case MySqlDbType.Byte: case MySqlDbType.UByte: c.Type = 0x26; c.Len = 1; break;
                    case MySqlDbType.Int16: case MySqlDbType.UInt16: case MySqlDbType.Year: c.Type = 0x26; c.Len = 2; break;
                    case MySqlDbType.Int24: case MySqlDbType.UInt24: case MySqlDbType.Int32: case MySqlDbType.UInt32: c.Type = 0x26; c.Len = 4; break;
                    case MySqlDbType.Int64: case MySqlDbType.UInt64: c.Type = 0x26; c.Len = (expr || s.ColumnSize != 20) && fits() ? 4 : 8; break; // a BIGINT column is 20 wide
                    case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                        if (expr && s.NumericScale == 0 && fits()) { c.Type = 0x26; c.Len = 4; break; }
                        c.Type = 0x6A; c.Precision = (byte)Math.Min(38, Math.Max(1, s.NumericPrecision ?? 18)); c.Scale = (byte)Math.Min(c.Precision, s.NumericScale ?? 0);
                        // a computed decimal (user variable, division) carries MariaDB's wide scale: send the scale its values have
                        if (expr && c.Scale > 10) { c.Precision = 38; c.Scale = (byte)rows.Select(v => v[ci] is decimal m ? (decimal.GetBits(m)[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max(); }
                        break;
                    case MySqlDbType.Float: c.Type = 0x6D; c.Len = 4; break;
                    case MySqlDbType.Double: c.Type = 0x6D; c.Len = 8; break;
                    case MySqlDbType.DateTime: case MySqlDbType.Timestamp: case MySqlDbType.Date: case MySqlDbType.Newdate:
                        // DATE columns go out as DATETIME with a time part; SQL Server sends a
                        // date column as its own DATE type.
                        c.Type = 0x6F; c.Len = 8; break;
                    case MySqlDbType.Blob: case MySqlDbType.TinyBlob: case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob:
                    case MySqlDbType.Binary: case MySqlDbType.VarBinary:
                        c.Type = 0xA5; c.Len = (s.ColumnSize ?? 65535) <= 8000 ? 8000 : 0xFFFF; break;
                    default:
                        int size = s.ColumnSize ?? 65535;
                        // Every other column type, TIME included, goes out as NVARCHAR text rather
                        // than as SQL Server's matching type.
                        c.Type = 0xE7; c.Len = size <= 4000 ? Math.Max(2, size * 2) : 0xFFFF; break;
                }
                cols.Add(c);
            }
            return cols;
        }

        // ---- requests ----

        void TransactionManager(byte[] p)
        {
            var r = new TdsReader(p, AllHeaders(p));
            int req = r.U16();
            switch (req)
            {
                // The isolation level and transaction name in the begin request are not read; SQL
                // Server applies them to the new transaction.
                case 5: Mdb("START TRANSACTION"); t.EnvTran(8, ++tranId); break; // begin
                case 7: Mdb("COMMIT"); t.EnvTran(9, tranId); break;             // commit
                case 8: Mdb("ROLLBACK"); t.EnvTran(10, tranId); break;          // rollback
                default: break;                                                   // save point, DTC: nothing to do
            }
        }

        void Rpc(byte[] p)
        {
            var r = new TdsReader(p, AllHeaders(p));
            while (!r.End)
            {
                int nameLen = r.U16();
                string name = nameLen == 0xFFFF ? ProcIdName(r.U16()) : r.Uni(nameLen);
                r.U16(); // option flags
                var ps = new List<Param>();
                while (!r.End && p[r.Pos] != 0x80 && p[r.Pos] != 0xFF && p[r.Pos] != 0xFE) ps.Add(r.ReadParam());
                ExecProc(name, ps, true);
                if (!r.End) r.B(); // batch separator
            }
        }

        static string ProcIdName(int id) => id switch
        {
            10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare",
            _ => "proc" + id,
        };

        /// <summary>A stored procedure call, from RPC or from EXEC in a batch: sp_executesql and the system
        /// procedures done by the stand-in, or a MariaDB procedure CALLed with its parameters matched by name
        /// or position. A procedure's OUT parameter named RETURN_VALUE is its return status.</summary>
        void ExecProc(string fullName, List<Param> ps, bool rpc)
        {
            var parts = TSql.NameParts(fullName);
            string proc = parts[^1], procDb = parts.Length > 1 && parts[0] != "" ? parts[0] : null;
            if (procDb != null && parts.Length == 2 && parts[0].Equals("dbo", StringComparison.OrdinalIgnoreCase)) procDb = null;
            returnStatus = 0; lastOut = null;
            if (SystemProc(proc.ToLowerInvariant(), procDb, ps, rpc)) { EndProc(rpc, ps, lastOut); return; }

            string dbName = procDb ?? database;
            var decl = Rows("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS " +
                            "WHERE SPECIFIC_SCHEMA = @d AND SPECIFIC_NAME = @n AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION",
                            ("@d", dbName), ("@n", proc));
            if (decl.Count == 0 && Rows("SELECT 1 FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = @d AND ROUTINE_NAME = @n",
                                        ("@d", dbName), ("@n", proc)).Count == 0)
            {
                if (TSqlProc(dbName, proc, ps, rpc)) return;
                throw new SqlError(2812, $"Could not find stored procedure '{proc}'.");
            }
            var sets = new List<string>(); var args = new List<string>(); var vals = new List<(string, object)>();
            var outs = new Dictionary<int, Param>(); int retIdx = -1;
            int positional = 0;
            for (int i = 0; i < decl.Count; i++)
            {
                string pn = decl[i][0].ToString();
                Param given = ps.FirstOrDefault(x => x.Name.TrimStart('@').Equals(pn, StringComparison.OrdinalIgnoreCase));
                if (given == null && positional < ps.Count && ps[positional].Name == "") given = ps[positional++];
                if (pn.Equals("RETURN_VALUE", StringComparison.OrdinalIgnoreCase)) retIdx = i;
                sets.Add($"@__p{i} = @__v{i}"); vals.Add(($"@__v{i}", given?.Value));
                args.Add($"@__p{i}");
                if (given != null && given.Output) outs[i] = given;
            }
            if (sets.Count > 0) Mdb("SET " + string.Join(", ", sets), vals.ToArray());
            Send($"CALL `{dbName}`.`{proc}`({string.Join(", ", args)})", true);
            var back = outs.Keys.Concat(retIdx >= 0 ? new[] { retIdx } : new int[0]).ToList();
            Dictionary<Param, object> outVals = null;
            if (back.Count > 0)
            {
                var row = Rows("SELECT " + string.Join(", ", back.Select(i => $"@__p{i}")))[0];
                outVals = new Dictionary<Param, object>();
                for (int k = 0; k < back.Count; k++)
                {
                    if (back[k] == retIdx) returnStatus = row[k] is DBNull ? 0 : Convert.ToInt32(row[k]);
                    else outVals[outs[back[k]]] = row[k];
                }
            }
            lastOut = outVals;
            EndProc(rpc, ps, outVals);
        }

        /// <summary>RPC ends with RETURNSTATUS, the OUTPUT values and DONEPROC; EXEC in a batch ends with nothing more.</summary>
        void EndProc(bool rpc, List<Param> ps, Dictionary<Param, object> outVals)
        {
            if (!rpc) return;
            t.ReturnStatus(returnStatus);
            for (int i = 0; i < ps.Count; i++)
            {
                if (!ps[i].Output) continue;
                object v = outVals != null && outVals.TryGetValue(ps[i], out var x) ? x : ps[i].Value;
                t.ReturnValue(i, ps[i], ColFor(ps[i]), v is DBNull ? null : v);
            }
            t.Done(0xFE, TdsStream.DoneMore, 0);
        }

        /// <summary>An OUTPUT value goes back in the type the client declared.</summary>
        static Col ColFor(Param p)
        {
            switch (p.Type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: return new Col { Type = p.Type, Len = p.MaxLen };
                case 0x6A: case 0x6C: return new Col { Type = 0x6A, Precision = (byte)p.Precision, Scale = (byte)p.Scale };
                case 0xA5: case 0xAD: case 0x22: return new Col { Type = 0xA5, Len = p.MaxLen > 0 && p.MaxLen <= 8000 ? p.MaxLen : 0xFFFF };
                default: return new Col { Type = 0xE7, Len = p.MaxLen > 0 && p.MaxLen <= 8000 ? p.MaxLen : 0xFFFF };
            }
        }
    }
}
