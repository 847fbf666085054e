// Stands in for SQL Server's command-line tools OSQL.exe and SQLCMD.exe: runs a script file, batch by batch (split on
// GO lines), through System.Data.SqlClient against the server given, and writes what the server returns to the output
// file. Switches: -S server, -d database, -E (Windows login) or -U user -P password, -i script, -Q/-q query, -o output
// file, -u (Unicode output), -n (no line numbers; nothing to do), -l seconds (login timeout), -b (exit code 1 on an error).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace OSQL
{
    static class Program
    {
        static int Main(string[] args)
        {
            var opt = new Dictionary<string, string>(StringComparer.Ordinal);
            var flags = new HashSet<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                if (a.Length < 2 || (a[0] != '-' && a[0] != '/')) continue;
                string k = a.Substring(1, 1);
                if ("SdUPiQqolt".Contains(k))
                {
                    string v = a.Length > 2 ? a.Substring(2) : (i + 1 < args.Length ? args[++i] : "");
                    opt[k] = v.Trim('"');
                }
                else flags.Add(k);
            }
            opt.TryGetValue("o", out string outFile);
            var output = new StringBuilder();
            int status = 0;
            try
            {
                var cs = new SqlConnectionStringBuilder
                {
                    DataSource = opt.TryGetValue("S", out string s) && s != "" ? s : "(local)",
                    InitialCatalog = opt.TryGetValue("d", out string d) ? d : "",
                    ConnectTimeout = opt.TryGetValue("l", out string l) && int.TryParse(l, out int lt) ? lt : 8,
                };
                // With -U and no -P, the real OSQL and SQLCMD prompt for a password; this stub
                // uses an empty one.
                if (opt.ContainsKey("U")) { cs.UserID = opt["U"]; cs.Password = opt.TryGetValue("P", out string p) ? p : ""; }
                else cs.IntegratedSecurity = true;

                // SQLCMD's -i takes a comma-separated list of files, but this stub reads the whole
                // value as one path. SQLCMD's -q runs the query and then keeps its prompt open,
                // but here -q does the same as -Q and the program ends.
                string script = opt.ContainsKey("i") ? File.ReadAllText(opt["i"])
                              : opt.ContainsKey("Q") ? opt["Q"] : opt.TryGetValue("q", out string q) ? q : "";
                using (var conn = new SqlConnection(cs.ConnectionString))
                {
                    conn.InfoMessage += (o, e) => { foreach (SqlError m in e.Errors) output.AppendLine(m.Message); };
                    conn.Open();
                    foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (batch.Trim().Length == 0) continue;
                        try { Run(conn, batch, output); }
                        catch (SqlException e)
                        {
                            foreach (SqlError m in e.Errors)
                                output.AppendFormat("Msg {0}, Level {1}, State {2}, Server {3}, Line {4}\r\n{5}\r\n", m.Number, m.Class, m.State, m.Server, m.LineNumber, m.Message);
                            // an SQL error gives exit code 1 only with -b, which also ends the script
                            if (flags.Contains("b")) { status = 1; break; }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                output.AppendLine("[SQL Server stand-in OSQL]" + e.Message);
                status = 1;
            }
            if (outFile != null) File.WriteAllText(outFile, output.ToString(), flags.Contains("u") ? Encoding.Unicode : Encoding.Default);
            else Console.Write(output);
            return status;
        }

        static void Run(SqlConnection conn, string batch, StringBuilder output)
        {
            using (var cmd = new SqlCommand(batch, conn) { CommandTimeout = 0 })
            using (var r = cmd.ExecuteReader())
            {
                do
                {
                    if (r.FieldCount == 0) continue;
                    var names = new string[r.FieldCount];
                    for (int i = 0; i < r.FieldCount; i++) names[i] = r.GetName(i);
                    output.AppendLine(" " + string.Join(" ", names));
                    output.AppendLine(" " + new string('-', Math.Max(1, string.Join(" ", names).Length)));
                    int rows = 0;
                    while (r.Read())
                    {
                        var v = new string[r.FieldCount];
                        for (int i = 0; i < r.FieldCount; i++) v[i] = r.IsDBNull(i) ? "NULL" : Convert.ToString(r.GetValue(i));
                        output.AppendLine(" " + string.Join(" ", v));
                        rows++;
                    }
                    output.AppendLine().AppendFormat("({0} row{1} affected)\r\n", rows, rows == 1 ? "" : "s");
                } while (r.NextResult());
                if (r.RecordsAffected >= 0) output.AppendFormat("({0} row{1} affected)\r\n", r.RecordsAffected, r.RecordsAffected == 1 ? "" : "s");
            }
        }
    }
}
