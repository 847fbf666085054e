// Stands in for SQL Server's batch execution and the system procedures and commands MariaDB has no counterpart for:
// IF/ELSE, DECLARE/SET of variables, EXEC, transactions, PRINT/RAISERROR, BACKUP DATABASE, DBCC CHECKDB, xp_cmdshell,
// xp_regread, sp_executesql, sp_start_job, sp_detach_db/sp_attach_db, T-SQL procedures created by the clients.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace SqlServerStub
{
    partial class Session
    {
        void Batch(string text, bool inProc)
        {
            foreach (var s in TSql.Parse(text))
            {
                if (returned) break;
                Exec(s, inProc);
            }
        }

        void Exec(Stmt s, bool inProc)
        {
            if (s == null || returned) return;
            if (s.IsIf)
            {
                var v = Rows("SELECT (" + TSql.Translate(s.Toks) + ")")[0][0];
                bool yes = !(v is DBNull) && Convert.ToDecimal(v) != 0;
                Exec(yes ? s.Then : s.Else, inProc);
                return;
            }
            if (s.Block != null) { foreach (var x in s.Block) Exec(x, inProc); return; }
            Simple(s.Toks, inProc);
        }

        void Simple(List<Tok> ts, bool inProc)
        {
            string w = ts[0].U, w2 = ts.Count > 1 ? ts[1].U : "";
            switch (w)
            {
                // GO is dropped here, while SQL Server itself does not take GO as a statement;
                // only client tools treat it as a separator between batches.
                case "GO": return;
                case "USE": Use(ts[1].S); t.EnvChange(1, database, database); return;
                case "EXEC": case "EXECUTE": ExecStatement(ts.Skip(1).ToList(), inProc); return;
                case "DECLARE": Declare(ts); return;
                case "SET":
                    if (ts.Count > 1 && ts[1].K == K.Var) Mdb(TSql.Translate(ts));
                    else if (w2 == "NOCOUNT") noCount = ts.Count > 2 && ts[2].Is("ON");
                    return; // ANSI_NULLS, QUOTED_IDENTIFIER, DATEFORMAT ...: nothing to do
                // BEGIN TRAN becomes START TRANSACTION, and MariaDB commits any transaction
                // already open when it gets that, whereas SQL Server nests transactions and counts
                // them in @@TRANCOUNT. A COMMIT here therefore ends everything, and a ROLLBACK
                // after two BEGINs undoes only the work since the inner one.
                case "BEGIN": Mdb("START TRANSACTION"); return;
                case "COMMIT": Mdb("COMMIT"); return;
                case "ROLLBACK": Mdb("ROLLBACK"); return;
                case "PRINT": t.Message(false, 0, 0, Convert.ToString(Rows("SELECT " + TSql.Translate(ts.Skip(1).ToList()))[0][0])); return;
                case "RAISERROR":
                    {
                        var a = Rows("SELECT " + TSql.Translate(ts.Skip(1).ToList()).Trim().TrimStart('(').TrimEnd(')'))[0];
                        int sev = a.Length > 1 ? Convert.ToInt32(a[1]) : 16;
                        // A severity above 10 throws here, so no later statement of the batch
                        // runs, while SQL Server goes on to the next statement unless a TRY block
                        // catches the error. The first argument is sent as the text as it stands:
                        // %d and %s placeholders are not filled in, and a message number is not
                        // looked up as SQL Server does.
                        if (sev > 10) throw new SqlError(50000, Convert.ToString(a[0]));
                        t.Message(false, 50000, (byte)sev, Convert.ToString(a[0])); return;
                    }
                case "RETURN":
                    returned = true;
                    if (ts.Count > 1) returnStatus = Convert.ToInt32(Rows("SELECT " + TSql.Translate(ts.Skip(1).ToList()))[0][0]);
                    return;
                case "BACKUP": Backup(ts); return;
                case "DBCC": Dbcc(ts, inProc); return;
                case "WHILE": throw new SqlError(50000, "WHILE is not done by the SQL Server stand-in");
            }
            if ((w == "CREATE" || w == "ALTER") && (w2 == "PROCEDURE" || w2 == "PROC")) { CreateProc(ts); return; }
            if (w == "DROP" && (w2 == "PROCEDURE" || w2 == "PROC") && DropTSqlProc(ts)) return;
            if (w == "CREATE" && w2 == "DATABASE")
            {
                Mdb("CREATE DATABASE `" + ts[2].S + "`");
                Mdb("REPLACE INTO master.stub_dbnames VALUES (@n)", ("@n", ts[2].S));
                return;
            }
            if (w == "CREATE" && w2 == "TABLE" && ts.Count > 2 && ts[2].S.StartsWith("tmpg_")) globalTemps.Add(ts[2].S);
            Send(TSql.Translate(ts), inProc);
        }

        void Declare(List<Tok> ts)
        {
            // DECLARE @a int [= x], @b varchar(10) [= y]
            int i = 1;
            while (i < ts.Count)
            {
                string name = ts[i++].S; int d = 0; var init = new List<Tok>(); bool inInit = false;
                for (; i < ts.Count; i++)
                {
                    if (ts[i].K == K.LP) d++; else if (ts[i].K == K.RP) d--;
                    if (d == 0 && ts[i].K == K.Comma) { i++; break; }
                    if (d == 0 && ts[i].S == "=" && !inInit) { inInit = true; continue; }
                    if (inInit) init.Add(ts[i]);
                }
                // The declared type is ignored, so an initial value keeps its own type instead of
                // being converted to the declared one. The variable is also a MariaDB session
                // variable. It outlives the batch and is shared with procedures and dynamic SQL,
                // unlike a T-SQL local variable, which exists only in its own batch.
                Mdb($"SET {name} = " + (init.Count > 0 ? TSql.Translate(init) : "NULL"));
            }
        }

        /// <summary>EXEC [@r =] proc [@p =] value [OUTPUT], ...; or EXEC ('sql') / EXEC (@sql).</summary>
        void ExecStatement(List<Tok> ts, bool inProc)
        {
            if (ts.Count > 0 && ts[0].K == K.LP)
            {
                Batch(Convert.ToString(Rows("SELECT " + TSql.Translate(ts))[0][0]), inProc);
                return;
            }
            string retVar = null;
            if (ts.Count > 2 && ts[0].K == K.Var && ts[1].S == "=") { retVar = ts[0].S; ts = ts.Skip(2).ToList(); }
            int i = 0; var name = new List<Tok>();
            while (i < ts.Count && (ts[i].IsName || ts[i].K == K.Dot)) { name.Add(ts[i++]); if (i < ts.Count && ts[i].K != K.Dot && name[^1].K != K.Dot) break; }
            var ps = new List<Param>(); var exprs = new List<string>(); var vars = new Dictionary<Param, string>();
            var cur = new List<Tok>(); int d = 0;
            void Flush()
            {
                if (cur.Count == 0) return;
                var p = new Param();
                if (cur.Count > 2 && cur[0].K == K.Var && cur[1].S == "=") { p.Name = cur[0].S; cur = cur.Skip(2).ToList(); }
                if (cur[^1].Is("OUTPUT") || cur[^1].Is("OUT")) { p.Output = true; cur.RemoveAt(cur.Count - 1); if (cur.Count == 1 && cur[0].K == K.Var) vars[p] = cur[0].S; }
                // DEFAULT, or an unquoted word that T-SQL takes as a string (EXEC sp_x master)
                string e = cur.Count == 1 && cur[0].Is("DEFAULT") ? "NULL"
                         : cur.Count == 1 && cur[0].K == K.Word && !cur[0].Is("NULL") ? "'" + cur[0].S.Replace("'", "''") + "'" : TSql.Translate(cur);
                ps.Add(p); exprs.Add(e); cur = new List<Tok>();
            }
            for (; i < ts.Count; i++)
            {
                if (ts[i].K == K.LP) d++; else if (ts[i].K == K.RP) d--;
                if (d == 0 && ts[i].K == K.Comma) { Flush(); continue; }
                cur.Add(ts[i]);
            }
            Flush();
            if (exprs.Count > 0)
            {
                var v = Rows("SELECT " + string.Join(", ", exprs))[0];
                for (int k = 0; k < ps.Count; k++) ps[k].Value = v[k] is DBNull ? null : v[k];
            }
            ExecProcInBatch(TSql.Text(name), ps, out var outVals);
            foreach (var (p, var) in vars)
                if (outVals != null && outVals.TryGetValue(p, out var ov)) Mdb($"SET {var} = @__v", ("@__v", ov));
            if (retVar != null) Mdb($"SET {retVar} = {returnStatus}");
            returned = false;
        }

        void ExecProcInBatch(string name, List<Param> ps, out Dictionary<Param, object> outVals)
        {
            lastOut = null;
            ExecProc(name.Replace("`", ""), ps, false);
            outVals = lastOut;
        }

        Dictionary<Param, object> lastOut;

        /// <summary>The system procedures MariaDB has no counterpart for. Returns false for any other name.</summary>
        bool SystemProc(string proc, string procDb, List<Param> ps, bool rpc)
        {
            Param P(string name, int pos) => ps.FirstOrDefault(p => p.Name.TrimStart('@').Equals(name, StringComparison.OrdinalIgnoreCase))
                                           ?? (pos < ps.Count && ps[pos].Name == "" ? ps[pos] : null);
            string S(string name, int pos) => P(name, pos)?.Value?.ToString();
            switch (proc)
            {
                case "sp_executesql":
                    {
                        string stmt = ps[0].Value?.ToString() ?? "";
                        var vals = ps.Skip(1).Where(p => p.Name != "" && !p.Name.Equals("@params", StringComparison.OrdinalIgnoreCase)).ToList();
                        for (int i = 0; i < vals.Count; i++) Mdb($"SET {vals[i].Name} = @__v", ("@__v", vals[i].Value));
                        Batch(stmt, true);
                        returned = false;
                        var outs = vals.Where(p => p.Output).ToList();
                        if (outs.Count > 0)
                        {
                            var row = Rows("SELECT " + string.Join(", ", outs.Select(p => p.Name)))[0];
                            lastOut = new Dictionary<Param, object>();
                            for (int k = 0; k < outs.Count; k++) lastOut[outs[k]] = row[k];
                        }
                        return true;
                    }
                case "xp_cmdshell":
                    {
                        var lines = Shell(S("command_string", 0) ?? "");
                        var cols = new List<Col> { new Col { Name = "output", Type = 0xE7, Len = 0xFFFF } };
                        t.ColMetadata(cols);
                        foreach (var l in lines) t.Row(cols, new object[] { l });
                        t.Done(0xFF, TdsStream.DoneMore | TdsStream.DoneCount, lines.Count);
                        return true;
                    }
                case "sp_start_job":
                    {
                        // The job runs before the call returns: its T-SQL steps in step order, each in its database on a
                        // connection of its own, until one fails; each step and the job's outcome go to msdb.sysjobhistory.
                        string job = S("job_name", 0);
                        var id = Rows("SELECT job_id FROM msdb.sysjobs WHERE name = @n", ("@n", job));
                        if (id.Count == 0) throw new SqlError(14262, $"The specified @job_name ('{job}') does not exist.");
                        int status = 1; string last = "";
                        foreach (var step in Rows("SELECT step_id, step_name, subsystem, command, database_name FROM msdb.sysjobsteps WHERE job_id = @j ORDER BY step_id", ("@j", id[0][0])))
                        {
                            string message = "The step succeeded.";
                            try { JobStep(Convert.ToString(step[2]), Convert.ToString(step[3]), step[4] as string); }
                            catch (Exception e) { status = 0; message = $"{e.Message} (Error {(e as SqlError)?.Number ?? 50000}).  The step failed."; }
                            JobHistory(id[0][0], step[0], step[1], status, message);
                            last = $"  The last step to run was step {step[0]} ({step[1]}).";
                            if (status == 0) break;
                        }
                        JobHistory(id[0][0], 0, "(Job outcome)", status, (status == 1 ? "The job succeeded." : "The job failed.") + last);
                        t.Message(false, 0, 0, $"Job '{job}' started successfully.");
                        return true;
                    }
                case "sp_detach_db":
                    {
                        // Detach: the database's dump is written to its data file (as master..sysaltfiles names it, an
                        // empty log file beside it) and the database is dropped; sp_attach_db loads that file again.
                        string name = S("dbname", 0);
                        var files = Rows("SELECT f.filename, f.status FROM master.sysaltfiles f JOIN master.sysdatabases d ON d.dbid = f.dbid WHERE d.name = @n", ("@n", name));
                        if (files.Count == 0) throw new SqlError(15010, $"The database '{name}' does not exist. Supply a valid database name.");
                        foreach (var f in files)
                            if (Convert.ToInt32(f[1]) == 2) Dump(name, f[0].ToString());
                            else { var lf = HostPath(f[0].ToString()); Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(lf))); File.WriteAllText(lf, ""); }
                        Mdb($"DROP DATABASE `{name}`");
                        return true;
                    }
                case "sp_attach_db":
                    {
                        string name = S("dbname", 0), file = S("filename1", 1);
                        Mdb($"CREATE DATABASE `{name}`");
                        Mdb("REPLACE INTO master.stub_dbnames VALUES (@n)", ("@n", name));
                        Load(name, file);
                        return true;
                    }
                case "xp_regread":
                    {
                        // The server's own registry values, as the seed keeps them in master.stub_registry.
                        string root = S("rootkey", 0), key = S("key", 1), value = S("value_name", 2);
                        var rows = Rows("SELECT data FROM master.stub_registry WHERE rootkey = @r AND regkey = @k AND value_name = @v",
                                        ("@r", root), ("@k", key), ("@v", value));
                        object data = rows.Count > 0 ? rows[0][0] : null;
                        var outP = ps.FirstOrDefault(p => p.Output);
                        if (outP != null) { lastOut = new Dictionary<Param, object> { [outP] = data }; return true; }
                        var cols = new List<Col> { new Col { Name = "Value", Type = 0xE7, Len = 8000 }, new Col { Name = "Data", Type = 0xE7, Len = 8000 } };
                        t.ColMetadata(cols);
                        if (rows.Count > 0) t.Row(cols, new object[] { value, data });
                        t.Done(0xFF, TdsStream.DoneMore | TdsStream.DoneCount, rows.Count);
                        return true;
                    }
                default: return false;
            }
        }

        /// <summary>One job step, as the agent runs it: a session of its own in the step's database, its output unread.</summary>
        static void JobStep(string subsystem, string command, string dbName)
        {
            if (!subsystem.Equals("TSQL", StringComparison.OrdinalIgnoreCase))
                throw new SqlError(50000, $"The {subsystem} subsystem is not done by the SQL Server stand-in");
            var s = new Session(Stream.Null);
            using (s.db = new MySqlConnector.MySqlConnection(Program.MariaDb))
            {
                s.db.Open();
                s.Use(dbName ?? "master");
                s.Batch(command, false);
            }
        }

        void JobHistory(object jobId, object stepId, object stepName, int status, string message) =>
            Mdb("INSERT INTO msdb.sysjobhistory (job_id, step_id, step_name, run_status, run_date, run_time, message) " +
                "VALUES (@j, @s, @n, @r, DATE_FORMAT(NOW(), '%Y%m%d'), DATE_FORMAT(NOW(), '%H%i%s'), @m)",
                ("@j", jobId), ("@s", stepId), ("@n", stepName), ("@r", status), ("@m", message));

        static List<string> Shell(string command)
        {
            // The command goes to /bin/sh, not to the Windows command shell that SQL Server's
            // xp_cmdshell uses. All stdout lines come first, then all stderr lines, in one column
            // named output.
            var psi = new ProcessStartInfo("/bin/sh", new[] { "-c", command })
            { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            using var p = Process.Start(psi);
            var err = p.StandardError.ReadToEndAsync();
            var lines = new List<string>();
            string l; while ((l = p.StandardOutput.ReadLine()) != null) lines.Add(l);
            p.WaitForExit();
            lines.AddRange(err.Result.Split('\n', StringSplitOptions.RemoveEmptyEntries));
            return lines;
        }

        /// <summary>A Windows path (C:\\X\\y.bak) is taken relative to the stand-in's folder ($STUBS_RUN), its backslashes as
        /// folders: $STUBS_RUN/C:/X/y.bak.</summary>
        static string HostPath(string path) => path.Replace('\\', '/');

        void Dump(string dbName, string file)
        {
            file = HostPath(file);
            var dir = Path.GetDirectoryName(Path.GetFullPath(file)); if (dir != null) Directory.CreateDirectory(dir);
            var psi = new ProcessStartInfo("mariadb-dump", new[] { "--socket=" + Program.Socket, "-uroot", "--routines", "--databases", dbName, "--result-file=" + file })
            { RedirectStandardError = true, UseShellExecute = false };
            using var p = Process.Start(psi);
            string err = p.StandardError.ReadToEnd(); p.WaitForExit();
            if (p.ExitCode != 0) throw new SqlError(3201, $"Cannot open backup device '{file}'. {err.Trim()}");
        }

        void Load(string dbName, string file)
        {
            file = HostPath(file);
            if (!File.Exists(file)) throw new SqlError(5120, $"Unable to open the physical file \"{file}\".");
            var psi = new ProcessStartInfo("mariadb", new[] { "--socket=" + Program.Socket, "-uroot", dbName })
            { RedirectStandardInput = true, RedirectStandardError = true, UseShellExecute = false };
            using var p = Process.Start(psi);
            foreach (var line in File.ReadLines(file))
                if (!line.StartsWith("CREATE DATABASE") && !line.StartsWith("USE ")) p.StandardInput.WriteLine(line);
            p.StandardInput.Close();
            string err = p.StandardError.ReadToEnd(); p.WaitForExit();
            if (p.ExitCode != 0) throw new SqlError(1813, $"Could not open new database '{dbName}'. {err.Trim()}");
        }

        /// <summary>BACKUP DATABASE name TO DISK = 'path' [WITH ...]: a mariadb-dump of the database to that file.</summary>
        void Backup(List<Tok> ts)
        {
            string name = ts[2].K == K.Var ? Convert.ToString(Rows("SELECT " + ts[2].S)[0][0]) : ts[2].S;
            int at = ts.FindIndex(x => x.S == "=");
            string file = Convert.ToString(Rows("SELECT " + TSql.Translate(ts.Skip(at + 1).TakeWhile(x => !x.Is("WITH")).ToList()))[0][0]);
            Dump(name, file);
            t.Message(false, 3014, 0, $"BACKUP DATABASE successfully processed for database '{name}' to '{file}'.");
        }

        /// <summary>DBCC CHECKDB [(name)] [WITH TABLERESULTS]: CHECK TABLE on every table, one row per table.</summary>
        void Dbcc(List<Tok> ts, bool inProc)
        {
            // Every DBCC command other than CHECKDB only reports completion here; SQL Server would
            // run it.
            if (!ts[1].Is("CHECKDB")) { t.Message(false, 2528, 0, "DBCC execution completed."); return; }
            string name = ts.Count > 3 && ts[2].K == K.LP ? (ts[3].K == K.Var ? Convert.ToString(Rows("SELECT " + ts[3].S)[0][0]) : ts[3].S) : database;
            var tables = Rows("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = @d AND TABLE_TYPE = 'BASE TABLE'", ("@d", name));
            var result = new List<object[]>(); int errors = 0;
            foreach (var tb in tables)
                foreach (var r in Rows($"CHECK TABLE `{name}`.`{tb[0]}`"))
                {
                    bool ok = string.Equals(Convert.ToString(r[3]), "OK", StringComparison.OrdinalIgnoreCase) || !Convert.ToString(r[2]).Equals("error", StringComparison.OrdinalIgnoreCase);
                    if (!ok) errors++;
                    result.Add(new object[] { ok ? 0 : 8928, ok ? 10 : 16, 1, $"DBCC results for '{tb[0]}': {r[2]} {r[3]}", 0 });
                }
            if (ts.Any(x => x.Is("NO_INFOMSGS"))) result.RemoveAll(r => (int)r[1] <= 10);
            else result.Add(new object[] { errors == 0 ? 8989 : 8990, 10, 1, $"CHECKDB found 0 allocation errors and {errors} consistency errors in database '{name}'.", 0 });
            if (ts.Any(x => x.Is("TABLERESULTS")))
            {
                var cols = new List<Col> {
                    new Col { Name = "Error", Type = 0x26, Len = 4 }, new Col { Name = "Level", Type = 0x26, Len = 4 },
                    new Col { Name = "State", Type = 0x26, Len = 4 }, new Col { Name = "MessageText", Type = 0xE7, Len = 8000 },
                    new Col { Name = "RepairLevel", Type = 0x26, Len = 4 } };
                t.ColMetadata(cols);
                foreach (var r in result) t.Row(cols, r);
                t.Done(inProc ? (byte)0xFF : (byte)0xFD, TdsStream.DoneMore | TdsStream.DoneCount, result.Count);
            }
            else foreach (var r in result) t.Message(false, (int)r[0], 0, (string)r[3]);
        }

        // ---- T-SQL procedures created by the clients: kept in master.stub_procs, run by the stand-in ----

        void CreateProc(List<Tok> ts)
        {
            int i = 2; var name = new List<Tok>();
            while (i < ts.Count && (ts[i].IsName || ts[i].K == K.Dot) && !ts[i].Is("AS")) name.Add(ts[i++]);
            var parts = TSql.NameParts(TSql.Text(name).Replace("`", ""));
            string db = parts.Length > 1 ? parts[0] : database, proc = parts[^1];
            int asAt = ts.FindIndex(i, x => x.Is("AS"));
            // REPLACE INTO overwrites a procedure of the same name in silence, where SQL Server's
            // CREATE PROCEDURE fails if the procedure exists. Names are stored lower-cased and the
            // parameter text is kept without checks, so types are never enforced when the
            // procedure is called.
            Mdb("REPLACE INTO master.stub_procs (db, name, params, body) VALUES (@d, @n, @p, @b)",
                ("@d", db.ToLowerInvariant()), ("@n", proc.ToLowerInvariant()),
                ("@p", TSql.Text(ts.GetRange(i, asAt - i), true)), ("@b", TSql.Text(ts.Skip(asAt + 1), true)));
        }

        bool DropTSqlProc(List<Tok> ts)
        {
            var parts = TSql.NameParts(TSql.Text(ts.Skip(2)).Replace("`", ""));
            string db = parts.Length > 1 ? parts[0] : database;
            var cmd = Rows("SELECT 1 FROM master.stub_procs WHERE db = @d AND name = @n", ("@d", db.ToLowerInvariant()), ("@n", parts[^1].ToLowerInvariant()));
            if (cmd.Count == 0) return false;
            Mdb("DELETE FROM master.stub_procs WHERE db = @d AND name = @n", ("@d", db.ToLowerInvariant()), ("@n", parts[^1].ToLowerInvariant()));
            return true;
        }

        bool TSqlProc(string db, string proc, List<Param> ps, bool rpc)
        {
            var rows = Rows("SELECT params, body FROM master.stub_procs WHERE db = @d AND name = @n", ("@d", db.ToLowerInvariant()), ("@n", proc.ToLowerInvariant()));
            if (rows.Count == 0) return false;
            // parameters: @name type [= default] [OUTPUT], in order
            var decl = TSql.Lex(Convert.ToString(rows[0][0]));
            var names = new List<string>(); var defaults = new List<string>();
            var outs = new List<(Param p, string name)>();
            for (int i = 0; i < decl.Count; i++)
            {
                if (decl[i].K != K.Var) continue;
                names.Add(decl[i].S);
                int j = i + 1, d = 0; string def = null;
                for (; j < decl.Count; j++)
                {
                    if (decl[j].K == K.LP) d++; else if (decl[j].K == K.RP) d--;
                    if (d == 0 && decl[j].K == K.Comma) break;
                    if (d < 0) break;
                    if (d == 0 && decl[j].S == "=") def = "";
                    else if (def != null && !decl[j].Is("OUTPUT") && !decl[j].Is("OUT")) def += " " + TSql.Text(new[] { decl[j] }, true);
                }
                if (def != null) def = TSql.Translate(TSql.Lex(def));
                defaults.Add(def ?? "NULL"); i = j;
            }
            for (int k = 0; k < names.Count; k++)
            {
                var given = ps.FirstOrDefault(x => x.Name.Equals(names[k], StringComparison.OrdinalIgnoreCase)) ?? (k < ps.Count && ps[k].Name == "" ? ps[k] : null);
                // A parameter that was not given and has no default is set to NULL, where SQL
                // Server rejects the call because the parameter was expected. Like DECLARE,
                // parameters become session variables, so they overwrite any caller variable of
                // the same name.
                if (given != null) Mdb($"SET {names[k]} = @__v", ("@__v", given.Value)); else Mdb($"SET {names[k]} = {defaults[k]}");
                if (given != null && given.Output) outs.Add((given, names[k]));
            }
            Batch(Convert.ToString(rows[0][1]), true);
            returned = false;
            if (outs.Count > 0)
            {
                var row = Rows("SELECT " + string.Join(", ", outs.Select(o => o.name)))[0];
                lastOut = new Dictionary<Param, object>();
                for (int k = 0; k < outs.Count; k++) lastOut[outs[k].p] = row[k];
            }
            EndProc(rpc, ps, lastOut);
            return true;
        }
    }
}
