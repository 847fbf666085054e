// Stands in for SQL Server's T-SQL parser: splits a batch into statements (IF/ELSE, BEGIN..END) and turns each
// statement the project sends into MariaDB SQL, only as far as those statements need (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStub
{
    enum K { Word, QId, Str, Num, Var, Op, LP, RP, Comma, Semi, Dot }

    class Tok
    {
        public K K; public string S;
        public Tok(K k, string s) { K = k; S = s; }
        public string U => K == K.Word || K == K.QId ? S.ToUpperInvariant() : S;
        public bool Is(string w) => K == K.Word && S.Equals(w, StringComparison.OrdinalIgnoreCase);
        public bool IsName => K == K.Word || K == K.QId;
        public override string ToString() => S;
    }

    class Stmt
    {
        public List<Tok> Toks = new List<Tok>();   // a simple statement, or an IF condition
        public Stmt Then, Else;                     // IF
        public List<Stmt> Block;                    // BEGIN ... END
        public bool IsIf;
    }

    static class TSql
    {
        // ---- tokens ----
        public static List<Tok> Lex(string s)
        {
            var ts = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
                if (c == '/' && At(s, i + 1) == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1) == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder(); i++;
                    while (i < s.Length) { if (s[i] == '\'') { if (At(s, i + 1) == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                    ts.Add(new Tok(K.Str, sb.ToString())); continue;
                }
                if (c == '[' || c == '"' || c == '`')
                {
                    // A doubled ]] inside brackets is not taken as an escaped bracket, as SQL
                    // Server takes it; the identifier ends at the first closing character.
                    char close = c == '[' ? ']' : c; int e = s.IndexOf(close, i + 1); if (e < 0) e = s.Length;
                    ts.Add(new Tok(K.QId, s.Substring(i + 1, e - i - 1))); i = e + 1; continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    int st = i; i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(st, i - st);
                    if (w[0] == '@') ts.Add(new Tok(K.Var, w));
                    else if (w[0] == '#') ts.Add(new Tok(K.QId, TempName(w)));
                    else ts.Add(new Tok(K.Word, w));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
                {
                    int st = i; while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    ts.Add(new Tok(K.Num, s.Substring(st, i - st))); continue;
                }
                i++;
                switch (c)
                {
                    case '(': ts.Add(new Tok(K.LP, "(")); break;
                    case ')': ts.Add(new Tok(K.RP, ")")); break;
                    case ',': ts.Add(new Tok(K.Comma, ",")); break;
                    case ';': ts.Add(new Tok(K.Semi, ";")); break;
                    case '.': ts.Add(new Tok(K.Dot, ".")); break;
                    default:
                        string op = c.ToString();
                        if (i < s.Length && "=<>!".IndexOf(c) >= 0 && "=<>".IndexOf(s[i]) >= 0) op += s[i++];
                        ts.Add(new Tok(K.Op, op)); break;
                }
            }
            return ts;
        }

        static char At(string s, int i) => i < s.Length ? s[i] : '\0';

        /// <summary>#t, a session's temporary table, becomes a MariaDB TEMPORARY table tmp_t; ##t, a global one that
        /// other sessions see, a plain table tmpg_t that the session drops when it ends.</summary>
        public static string TempName(string w) => (w.StartsWith("##") ? "tmpg_" : "tmp_") + w.TrimStart('#');

        public static string Unquote(string name) => name.Trim().Trim('[', ']', '"', '`', '\'');

        /// <summary>db.dbo.name, [db]..[name], name: the parts, with dbo left out.</summary>
        public static string[] NameParts(string name)
        {
            var parts = new List<string>();
            foreach (var t in Lex(name))
                if (t.K == K.Dot) parts.Add(null); else if (parts.Count > 0 && parts[^1] == null) parts[^1] = t.S; else parts.Add(t.S);
            var r = parts.Where(p => p != null).ToList();
            if (r.Count == 3 || (r.Count == 2 && r[0].Equals("dbo", StringComparison.OrdinalIgnoreCase))) r.RemoveAt(r.Count - 2);
            return r.ToArray();
        }

        /// <summary>Tokens as MariaDB text, or with tsql as T-SQL text again (a procedure kept for later).</summary>
        public static string Text(IEnumerable<Tok> ts, bool tsql = false)
        {
            var sb = new StringBuilder(); Tok prev = null;
            foreach (var t in ts)
            {
                bool tight = prev != null && (t.K == K.Dot || prev.K == K.Dot || t.K == K.Comma || t.K == K.RP || prev.K == K.LP
                                              || (t.K == K.LP && prev.K == K.Word && !Keywords.Contains(prev.U)));
                if (prev != null && !tight) sb.Append(' ');
                sb.Append(t.K switch
                {
                    K.Str when tsql => "N'" + t.S.Replace("'", "''") + "'",
                    K.QId when tsql => "[" + t.S.Replace("]", "]]") + "]",
                    K.Str => "'" + t.S.Replace("\\", "\\\\").Replace("'", "''") + "'",   // MariaDB escapes with backslashes
                    K.QId => "`" + t.S.Replace("`", "``") + "`",
                    _ => t.S,
                });
                prev = t;
            }
            return sb.ToString();
        }

        // ---- statements ----
        static readonly HashSet<string> Starts = new HashSet<string> {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "EXEC", "EXECUTE", "DECLARE", "SET", "USE",
            "IF", "ELSE", "BEGIN", "END", "COMMIT", "ROLLBACK", "PRINT", "BACKUP", "RESTORE", "DBCC", "TRUNCATE", "RETURN",
            "WHILE", "GRANT", "RAISERROR", "GO" };

        public static readonly HashSet<string> Keywords = new HashSet<string> {
            "WHERE", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "CROSS", "FULL", "ON", "ORDER", "GROUP", "HAVING", "UNION",
            "WITH", "AS", "SET", "INTO", "VALUES", "FROM", "AND", "OR", "NOT", "IN", "EXISTS", "SELECT", "INSERT", "UPDATE",
            "DELETE", "IS", "NULL", "LIKE", "BETWEEN", "WHEN", "THEN", "ELSE", "END", "CASE", "IF", "BEGIN", "EXEC", "EXECUTE",
            "DECLARE", "PRINT", "DROP", "CREATE", "USE", "RETURN", "COMMIT", "ROLLBACK", "GO", "LIMIT", "INTERVAL", "TABLE",
            "DATABASE", "DISTINCT", "TOP", "BY", "ALL" };

        public static List<Stmt> Parse(string text)
        {
            var ts = Lex(text); int i = 0; var r = new List<Stmt>();
            while (i < ts.Count) { var s = ParseOne(ts, ref i); if (s != null) r.Add(s); }
            return r;
        }

        static Stmt ParseOne(List<Tok> ts, ref int i)
        {
            while (i < ts.Count && ts[i].K == K.Semi) i++;
            if (i >= ts.Count) return null;
            var t = ts[i];
            if (t.Is("IF"))
            {
                var s = new Stmt { IsIf = true }; i++;
                int depth = 0;
                while (i < ts.Count && !(depth == 0 && ts[i].K == K.Word && Starts.Contains(ts[i].U) && s.Toks.Count > 0))
                {
                    if (ts[i].K == K.LP) depth++; else if (ts[i].K == K.RP) depth--;
                    s.Toks.Add(ts[i++]);
                }
                s.Then = ParseOne(ts, ref i);
                while (i < ts.Count && ts[i].K == K.Semi) i++;
                if (i < ts.Count && ts[i].Is("ELSE")) { i++; s.Else = ParseOne(ts, ref i); }
                return s;
            }
            if (t.Is("BEGIN") && !(i + 1 < ts.Count && (ts[i + 1].Is("TRAN") || ts[i + 1].Is("TRANSACTION") || ts[i + 1].Is("DISTRIBUTED"))))
            {
                var s = new Stmt { Block = new List<Stmt>() }; i++;
                bool isTry = i < ts.Count && ts[i].Is("TRY"); if (isTry) i++;
                while (i < ts.Count && !ts[i].Is("END")) { var x = ParseOne(ts, ref i); if (x != null) s.Block.Add(x); }
                i++; // END
                if (i < ts.Count && (ts[i].Is("TRY") || ts[i].Is("CATCH"))) i++;
                if (isTry && i + 1 < ts.Count && ts[i].Is("BEGIN") && ts[i + 1].Is("CATCH"))
                {   // BEGIN CATCH ... END CATCH: the stand-in lets the TRY part's error end the batch
                    while (i < ts.Count && !(ts[i].Is("END") && i + 1 < ts.Count && ts[i + 1].Is("CATCH"))) i++;
                    i += 2;
                }
                return s;
            }
            var st = new Stmt();
            if ((t.Is("CREATE") || t.Is("ALTER")) && i + 1 < ts.Count && (ts[i + 1].Is("PROCEDURE") || ts[i + 1].Is("PROC") || ts[i + 1].Is("FUNCTION") || ts[i + 1].Is("TRIGGER") || ts[i + 1].Is("VIEW")))
            {   // a procedure, function, trigger or view takes the rest of the batch
                st.Toks.AddRange(ts.Skip(i)); i = ts.Count; return st;
            }
            string first = t.U; int d = 0, caseDepth = 0;
            bool seenSet = false, seenSelect = false;
            st.Toks.Add(ts[i++]);
            while (i < ts.Count)
            {
                var x = ts[i];
                if (x.K == K.LP) d++;
                else if (x.K == K.RP) d--;
                else if (d == 0 && x.K == K.Semi) { i++; break; }
                else if (x.Is("CASE")) caseDepth++;
                else if (x.Is("END") && caseDepth > 0) { caseDepth--; st.Toks.Add(ts[i++]); continue; }
                else if (d == 0 && caseDepth == 0 && x.K == K.Word && Starts.Contains(x.U))
                {
                    var prev = st.Toks[^1];
                    string u = x.U;
                    bool cont = prev.Is("ON") && (u == "DELETE" || u == "UPDATE") || first == "GRANT"
                        || (u == "SELECT" && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS")
                                              || (first == "INSERT" && !seenSelect && !st.Toks.Any(y => y.Is("VALUES")))))
                        || (u == "SET" && (first == "UPDATE" && !seenSet || first == "ALTER"))
                        || (u == "EXEC" && first == "INSERT") || (first == "WITH" && !seenSelect)
                        || (first == "DROP" || first == "CREATE" || first == "ALTER") && (u == "DATABASE" || prev.Is("FOR") || u == "TABLE")
                        || (u == "DELETE" || u == "UPDATE") && prev.K == K.Comma && first == "GRANT";
                    if (!cont) break;
                    if (u == "SET") seenSet = true; if (u == "SELECT") seenSelect = true;
                }
                st.Toks.Add(ts[i++]);
            }
            return st;
        }

        // ---- translation of one statement to MariaDB ----
        static readonly Dictionary<string, string> VarSubst = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            ["@@IDENTITY"] = "LAST_INSERT_ID()", ["@@ROWCOUNT"] = "ROW_COUNT()", ["@@SPID"] = "CONNECTION_ID()",
            ["@@TRANCOUNT"] = "@@in_transaction", ["@@ERROR"] = "0", ["@@VERSION"] = "'Microsoft SQL Server 2019 (RTM) - 15.0.2000.5 (stand-in on MariaDB)'",
            ["@@SERVERNAME"] = "@@hostname",
        };

        public static string Translate(List<Tok> ts) => Text(Rw(Ddl(ts)));

        /// <summary>CREATE/ALTER TABLE column types and options that MariaDB names otherwise.</summary>
        static List<Tok> Ddl(List<Tok> ts)
        {
            if (ts.Count < 2 || !(ts[0].Is("CREATE") || ts[0].Is("ALTER") || ts[0].Is("DECLARE"))) return ts;
            var o = new List<Tok>();
            bool temp = false;
            for (int i = 0; i < ts.Count; i++)
            {
                var t = ts[i]; string u = t.IsName ? t.U : "";
                Tok next = i + 1 < ts.Count ? ts[i + 1] : null;
                bool max = next?.K == K.LP && i + 2 < ts.Count && ts[i + 2].Is("MAX");
                if (i == 1 && t.Is("TABLE") && next != null && next.K == K.QId && next.S.StartsWith("tmp_") && !o.Any(x => x.Is("TEMPORARY"))) temp = true;
                if (t.K == K.QId && Types.Contains(u) && i > 0 && ts[i - 1].IsName) t = new Tok(K.Word, t.S); // [int]
                if (u == "CLUSTERED" || u == "NONCLUSTERED") continue;
                if (u == "COLLATE" && t.K == K.Word) { i++; continue; }
                if ((u == "ON" || u == "TEXTIMAGE_ON") && next != null && next.U == "PRIMARY") { i++; continue; }
                if (u == "WITH" && next?.K == K.LP && ts[0].Is("CREATE")) { i = Close(ts, i + 1); continue; }
                if (t.K == K.Word || t.K == K.QId && o.Count > 0 && (o[^1].IsName || o[^1].K == K.Comma || o[^1].K == K.LP))
                {
                    string rep = u switch
                    {
                        "NVARCHAR" or "VARCHAR" when max => "LONGTEXT",
                        "VARBINARY" when max => "LONGBLOB",
                        "NVARCHAR" => "VARCHAR", "NCHAR" => "CHAR", "TINYINT" => "TINYINT UNSIGNED", "NTEXT" or "TEXT" => "LONGTEXT", "IMAGE" => "LONGBLOB",
                        "DATETIME" => "DATETIME(3)", "SMALLDATETIME" => "DATETIME", "BIT" => "TINYINT(1)", "MONEY" => "DECIMAL(19,4)",
                        "SMALLMONEY" => "DECIMAL(10,4)", "UNIQUEIDENTIFIER" => "CHAR(36)", "SYSNAME" => "VARCHAR(128)",
                        "REAL" => "FLOAT", "FLOAT" => "DOUBLE", "DATETIME2" => "DATETIME(6)", "XML" => "LONGTEXT",
                        _ => null,
                    };
                    // a long (n)varchar is LONGTEXT: MariaDB counts a row's VARCHARs against 64 KB
                    if ((u == "NVARCHAR" || u == "VARCHAR") && next?.K == K.LP && i + 2 < ts.Count && int.TryParse(ts[i + 2].S, out int n) && n > 1000)
                        rep = "LONGTEXT";
                    if (rep != null && t.K == K.Word || (rep != null && t.K == K.QId && i > 0 && ts[i - 1].IsName))
                    {
                        o.Add(new Tok(K.Word, rep));
                        if (max) i += 3;
                        else if (rep.StartsWith("LONG") && next?.K == K.LP) i = Close(ts, i + 1);
                        continue;
                    }
                }
                if (u == "IDENTITY" && t.K == K.Word)
                {
                    // IDENTITY's seed and increment are dropped, so numbering follows MariaDB's
                    // AUTO_INCREMENT settings instead of, for example, IDENTITY(100, 10) starting
                    // at 100 as in SQL Server.
                    if (next?.K == K.LP) i = Close(ts, i + 1);
                    o.Add(new Tok(K.Word, "AUTO_INCREMENT")); o.Add(new Tok(K.Word, "UNIQUE")); continue;
                }
                o.Add(t);
            }
            if (temp) o.Insert(1, new Tok(K.Word, "TEMPORARY"));
            return o;
        }

        static readonly HashSet<string> Types = new HashSet<string> {
            "INT", "BIGINT", "SMALLINT", "TINYINT", "CHAR", "VARCHAR", "NCHAR", "NVARCHAR", "TEXT", "NTEXT", "DATETIME",
            "SMALLDATETIME", "DATE", "TIME", "DECIMAL", "NUMERIC", "FLOAT", "REAL", "MONEY", "SMALLMONEY", "BIT",
            "UNIQUEIDENTIFIER", "IMAGE", "VARBINARY", "BINARY", "SYSNAME", "XML", "DATETIME2" };

        public static int Close(List<Tok> ts, int lp)
        {
            int d = 0;
            for (int i = lp; i < ts.Count; i++) { if (ts[i].K == K.LP) d++; else if (ts[i].K == K.RP && --d == 0) return i; }
            return ts.Count - 1;
        }

        static List<List<Tok>> Args(List<Tok> ts, int lp, int rp)
        {
            var r = new List<List<Tok>> { new List<Tok>() }; int d = 0;
            for (int i = lp + 1; i < rp; i++)
            {
                if (ts[i].K == K.LP) d++; else if (ts[i].K == K.RP) d--;
                if (d == 0 && ts[i].K == K.Comma) { r.Add(new List<Tok>()); continue; }
                r[^1].Add(ts[i]);
            }
            if (r.Count == 1 && r[0].Count == 0) r.Clear();
            return r;
        }

        /// <summary>Tokens of MariaDB text this class made (its strings have their backslashes doubled).</summary>
        static List<Tok> L(string sql)
        {
            var ts = Lex(sql);
            foreach (var t in ts) if (t.K == K.Str) t.S = t.S.Replace("\\\\", "\\");
            return ts;
        }
        static Tok W(string s) => new Tok(K.Word, s);

        /// <summary>Rewrites one level of tokens (groups in parentheses recursively): names, functions, TOP,
        /// assignment SELECTs, string concatenation with +, table hints.</summary>
        public static List<Tok> Rw(List<Tok> ts)
        {
            var o = new List<Tok>();
            string limit = null;
            var assign = new List<Tok>();   // SELECT @x = e, ... becomes SELECT e, ... INTO @x, ...
            int fa = ts.Count > 2 && ts[1].Is("TOP") ? (ts[2].K == K.LP ? Close(ts, 2) + 1 : 3) : 1;
            bool assigning = ts.Count > fa + 1 && ts[0].Is("SELECT") && ts[fa].K == K.Var && ts[fa + 1].S == "=";
            for (int i = 0; i < ts.Count; i++)
            {
                var t = ts[i]; Tok next = i + 1 < ts.Count ? ts[i + 1] : null;
                // db..name, db.dbo.name, dbo.name
                if (t.K == K.Dot && next?.K == K.Dot) continue;
                if (t.IsName && t.S.Equals("dbo", StringComparison.OrdinalIgnoreCase) && next?.K == K.Dot) { i++; continue; }
                // @@ERROR becomes 0 in every case, unlike SQL Server, which gives the last
                // statement's error number; @@TRANCOUNT becomes MariaDB's @@in_transaction, which
                // is 0 or 1 and does not count nested BEGIN TRANs as SQL Server does.
                if (t.K == K.Var && VarSubst.TryGetValue(t.S, out var vs)) { o.AddRange(L(vs)); continue; }
                if (assigning && t.K == K.Var && next?.S == "=" && (o.Count == 1 || o[^1].K == K.Comma || i == fa))
                { assign.Add(t); i++; continue; }
                if (assigning && t.Is("FROM") && assign.Count > 0)
                { o.Add(W("INTO")); AddList(o, assign); assign.Clear(); }
                if (t.Is("TOP") && o.Count > 0 && (o[^1].Is("SELECT") || o[^1].Is("DISTINCT")))
                {
                    if (next?.K == K.LP) { int rp = Close(ts, i + 1); limit = Text(Rw(ts.GetRange(i + 2, rp - i - 2))); i = rp; }
                    else { limit = next.S; i++; }
                    // TOP n PERCENT drops the limit entirely and returns every row, where SQL
                    // Server returns that share of the rows.
                    if (i + 1 < ts.Count && ts[i + 1].Is("PERCENT")) { i++; limit = null; }
                    continue;
                }
                // table hints: WITH (NOLOCK), (NOLOCK)
                if (t.K == K.LP && next != null && (next.Is("NOLOCK") || next.Is("ROWLOCK") || next.Is("UPDLOCK") || next.Is("READPAST") || next.Is("HOLDLOCK")))
                {
                    // UPDLOCK, HOLDLOCK and the other hints are dropped, so they take no locks
                    // beyond MariaDB's defaults, unlike in SQL Server.
                    if (o.Count > 0 && o[^1].Is("WITH")) o.RemoveAt(o.Count - 1);
                    i = Close(ts, i); continue;
                }
                if (t.Is("sysobjects") && (o.Count == 0 || o[^1].Is("FROM") || o[^1].Is("JOIN") || o[^1].K == K.Dot || o[^1].K == K.Comma))
                {
                    string dbExpr = "DATABASE()";
                    if (o.Count > 1 && o[^1].K == K.Dot) { o.RemoveAt(o.Count - 1); dbExpr = "'" + o[^1].S + "'"; o.RemoveAt(o.Count - 1); }
                    o.Add(new Tok(K.LP, "(")); o.AddRange(L(SysObjects(dbExpr))); o.Add(new Tok(K.RP, ")"));
                    if (next == null || !(next.K == K.Word && !Keywords.Contains(next.U))) { o.Add(W("AS")); o.Add(W("sysobjects")); }
                    continue;
                }
                if (t.K == K.Word && next?.K == K.LP)
                {
                    int rp = Close(ts, i + 1);
                    var f = Func(t.U, Args(ts, i + 1, rp));
                    if (f != null) { o.AddRange(f); i = rp; continue; }
                }
                if (t.K == K.LP)
                {
                    int rp = Close(ts, i);
                    o.Add(t); o.AddRange(Rw(ts.GetRange(i + 1, rp - i - 1))); o.Add(ts[rp]);
                    i = rp; continue;
                }
                if (t.S == "+" && t.K == K.Op && o.Count > 0 && next != null && (o[^1].K == K.Str || next.K == K.Str))
                {
                    Concat(o, ts, ref i); continue;
                }
                o.Add(t);
            }
            if (assign.Count > 0) { o.Add(W("INTO")); AddList(o, assign); }
            if (limit != null) { o.Add(W("LIMIT")); o.AddRange(L(limit)); }
            return o;
        }

        static void AddList(List<Tok> o, List<Tok> items)
        {
            for (int k = 0; k < items.Count; k++) { if (k > 0) o.Add(new Tok(K.Comma, ",")); o.Add(items[k]); }
        }

        /// <summary>a + 'x' + b: the whole chain of + at this level becomes CONCAT(a, 'x', b).</summary>
        static void Concat(List<Tok> o, List<Tok> ts, ref int i)
        {
            // the left operand is what o ends with, back to an operator, comma, keyword or the start
            int st = o.Count; int d = 0;
            while (st > 0)
            {
                var p = o[st - 1];
                if (p.K == K.RP) d++; else if (p.K == K.LP) { if (d == 0) break; d--; }
                if (d == 0 && (p.K == K.Comma || (p.K == K.Op && p.S != "." ) || (p.K == K.Word && Keywords.Contains(p.U)))) break;
                st--;
            }
            var parts = new List<List<Tok>> { o.GetRange(st, o.Count - st) };
            o.RemoveRange(st, o.Count - st);
            while (i < ts.Count && ts[i].K == K.Op && ts[i].S == "+")
            {
                i++; var part = new List<Tok>(); d = 0;
                while (i < ts.Count)
                {
                    var x = ts[i];
                    if (x.K == K.LP) d++; else if (x.K == K.RP) { if (d == 0) break; d--; }
                    if (d == 0 && (x.K == K.Comma || x.K == K.Semi || (x.K == K.Op && x.S != ".") || (x.K == K.Word && Keywords.Contains(x.U)))) break;
                    part.Add(x); i++;
                }
                parts.Add(Rw(part));
            }
            i--;
            o.Add(W("CONCAT")); o.Add(new Tok(K.LP, "("));
            for (int k = 0; k < parts.Count; k++) { if (k > 0) o.Add(new Tok(K.Comma, ",")); o.AddRange(parts[k]); }
            o.Add(new Tok(K.RP, ")"));
        }

        /// <summary>
        /// The id column holds the object's name, not an integer as SQL Server's object ids are, so
        /// OBJECT_ID and OBJECTPROPERTY here give or compare names.
        /// </summary>
        static string SysObjects(string db) =>
            $"SELECT TABLE_NAME AS name, TABLE_NAME AS id, CASE TABLE_TYPE WHEN 'VIEW' THEN 'V' ELSE 'U' END AS xtype, " +
            $"CASE TABLE_TYPE WHEN 'VIEW' THEN 'V' ELSE 'U' END AS type, CREATE_TIME AS crdate FROM information_schema.TABLES WHERE TABLE_SCHEMA = {db} " +
            $"UNION ALL SELECT ROUTINE_NAME, ROUTINE_NAME, CASE ROUTINE_TYPE WHEN 'FUNCTION' THEN 'FN' ELSE 'P' END, " +
            $"CASE ROUTINE_TYPE WHEN 'FUNCTION' THEN 'FN' ELSE 'P' END, CREATED FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = {db}";

        static string A(List<Tok> a) => Text(Rw(a));

        /// <summary>
        /// millisecond and ms map to MICROSECOND, so DATEADD(ms, 5, x) adds 5 microseconds, not 5
        /// milliseconds as in SQL Server; dy, y and dayofyear map to DAY, so DATEPART(dy, x) gives
        /// the day of the month rather than of the year.
        /// </summary>
        static readonly Dictionary<string, string> Parts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            ["year"] = "YEAR", ["yy"] = "YEAR", ["yyyy"] = "YEAR", ["quarter"] = "QUARTER", ["qq"] = "QUARTER", ["month"] = "MONTH",
            ["mm"] = "MONTH", ["m"] = "MONTH", ["day"] = "DAY", ["dd"] = "DAY", ["d"] = "DAY", ["dy"] = "DAY", ["y"] = "DAY", ["dayofyear"] = "DAY",
            ["week"] = "WEEK", ["wk"] = "WEEK", ["ww"] = "WEEK", ["hour"] = "HOUR", ["hh"] = "HOUR", ["minute"] = "MINUTE", ["mi"] = "MINUTE",
            ["n"] = "MINUTE", ["second"] = "SECOND", ["ss"] = "SECOND", ["s"] = "SECOND", ["millisecond"] = "MICROSECOND", ["ms"] = "MICROSECOND",
            ["weekday"] = "WEEKDAY", ["dw"] = "WEEKDAY",
        };

        static string Part(List<Tok> a) => Parts.TryGetValue(Unquote(a[0].S), out var p) ? p : a[0].S.ToUpperInvariant();

        /// <summary>MariaDB type for CAST/CONVERT.</summary>
        static string CastType(List<Tok> a)
        {
            string ty = a[0].U; string len = a.Count > 2 && a[1].K == K.LP ? Text(a.GetRange(2, a.Count - 3)) : null;
            return ty switch
            {
                "INT" or "INTEGER" or "BIGINT" or "SMALLINT" or "TINYINT" => "SIGNED",
                "BIT" => "UNSIGNED",
                "VARCHAR" or "NVARCHAR" or "CHAR" or "NCHAR" or "TEXT" or "NTEXT" or "SYSNAME" => len == null || len.ToUpperInvariant() == "MAX" ? "CHAR" : $"CHAR({len})",
                "DATETIME" or "SMALLDATETIME" or "DATETIME2" => "DATETIME(3)",
                "DATE" => "DATE",
                "FLOAT" or "REAL" => "DOUBLE",
                "MONEY" => "DECIMAL(19,4)",
                "DECIMAL" or "NUMERIC" => len == null ? "DECIMAL(18,0)" : $"DECIMAL({len})",
                "VARBINARY" or "BINARY" => "BINARY",
                _ => Text(a),
            };
        }

        static List<Tok> Func(string f, List<List<Tok>> a)
        {
            switch (f)
            {
                case "ISNULL": return L($"IFNULL({A(a[0])}, {A(a[1])})");
                case "GETDATE": case "CURRENT_TIMESTAMP": case "SYSDATETIME": return L("NOW(3)");
                case "GETUTCDATE": return L("UTC_TIMESTAMP(3)");
                case "LEN": return L($"CHAR_LENGTH(RTRIM({A(a[0])}))");
                case "DATALENGTH": return L($"LENGTH({A(a[0])})");
                case "CHARINDEX": return L($"LOCATE({string.Join(", ", a.Select(A))})");
                case "NEWID": return L("UUID()");
                case "REPLICATE": return L($"REPEAT({A(a[0])}, {A(a[1])})");
                // IDENT_CURRENT ignores its table argument and gives this connection's last insert
                // id, while SQL Server gives the table's last identity value from any session.
                case "SCOPE_IDENTITY": case "IDENT_CURRENT": return L("LAST_INSERT_ID()");
                case "DB_NAME": return L($"(SELECT name FROM master.sysdatabases WHERE {(a.Count == 0 ? "name = DATABASE()" : "dbid = " + A(a[0]))})");
                case "DB_ID": return a.Count == 0 ? L("(SELECT dbid FROM master.sysdatabases WHERE name = DATABASE())")
                                                  : L($"(SELECT dbid FROM master.sysdatabases WHERE name = {A(a[0])})");
                // Always 'sa', even when the session runs as another MariaDB account; SQL Server
                // gives the login's name.
                case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME": case "SYSTEM_USER": return L("'sa'");
                case "HOST_NAME": return L("@@hostname");
                case "SERVERPROPERTY":
                    {
                        string p = a[0].Count > 0 ? a[0][0].S.ToUpperInvariant() : "";
                        return p switch
                        {
                            "PRODUCTVERSION" => L("'15.0.2000.5'"), "PRODUCTLEVEL" => L("'RTM'"), "EDITION" => L("'Express Edition (64-bit)'"),
                            "ENGINEEDITION" => L("4"), "MACHINENAME" or "SERVERNAME" or "COMPUTERNAMEPHYSICALNETBIOS" => L("@@hostname"),
                            "INSTANCENAME" => L("NULL"), "COLLATION" => L("'Latin1_General_CI_AS'"), "ISINTEGRATEDSECURITYONLY" => L("0"),
                            _ => L("NULL"),
                        };
                    }
                case "OBJECT_ID":
                    {
                        if (a[0].Count == 1 && a[0][0].K == K.Str)
                        {
                            var parts = NameParts(a[0][0].S);
                            string db = parts.Length > 1 ? "'" + parts[0] + "'" : "DATABASE()";
                            return L($"(SELECT id FROM ({SysObjects(db)}) AS o WHERE name = '{parts[^1].Replace("'", "''")}' LIMIT 1)");
                        }
                        return L($"(SELECT id FROM ({SysObjects("DATABASE()")}) AS o WHERE name = {A(a[0])} LIMIT 1)");
                    }
                case "OBJECTPROPERTY":
                    {
                        string p = a[1].Count > 0 ? a[1][0].S.ToUpperInvariant() : "";
                        string x = p switch { "ISUSERTABLE" or "ISTABLE" => "'U'", "ISPROCEDURE" => "'P'", "ISVIEW" => "'V'", _ => "'?'" };
                        return L($"({A(a[0])} IN (SELECT id FROM ({SysObjects("DATABASE()")}) AS o WHERE xtype = {x}))");
                    }
                case "CONVERT":
                    {
                        string style = a.Count > 2 ? Text(a[2]) : null;
                        string ty = a[0][0].U, v = A(a[1]);
                        if ((ty.Contains("CHAR")) && style != null)
                        {
                            string fmt = style switch
                            {
                                "112" => "%Y%m%d", "111" => "%Y/%m/%d", "120" => "%Y-%m-%d %H:%i:%s", "121" => "%Y-%m-%d %H:%i:%s.%f",
                                "108" => "%H:%i:%s", "103" => "%d/%m/%Y", "101" => "%m/%d/%Y", "104" => "%d.%m.%Y", "102" => "%Y.%m.%d",
                                "126" => "%Y-%m-%dT%H:%i:%s", "23" => "%Y-%m-%d", _ => "%Y-%m-%d %H:%i:%s",
                            };
                            string len = a[0].Count > 2 && a[0][1].K == K.LP ? a[0][2].S : null;
                            string r = $"DATE_FORMAT({v}, '{fmt}')";
                            return L(len != null && len.ToUpperInvariant() != "MAX" ? $"LEFT({r}, {len})" : r);
                        }
                        if (ty.StartsWith("DATE") && style != null)
                        {
                            string fmt = style switch { "112" => "%Y%m%d", "103" => "%d/%m/%Y", "104" => "%d.%m.%Y", "101" => "%m/%d/%Y", _ => null };
                            if (fmt != null) return L($"STR_TO_DATE({v}, '{fmt}')");
                        }
                        return L($"CAST({v} AS {CastType(a[0])})");
                    }
                case "CAST":
                    {
                        var x = a[0]; int asAt = -1, d = 0;
                        for (int k = 0; k < x.Count; k++) { if (x[k].K == K.LP) d++; else if (x[k].K == K.RP) d--; else if (d == 0 && x[k].Is("AS")) asAt = k; }
                        if (asAt < 0) return null;
                        return L($"CAST({A(x.GetRange(0, asAt))} AS {CastType(x.GetRange(asAt + 1, x.Count - asAt - 1))})");
                    }
                case "DATEADD": return L($"DATE_ADD({A(a[2])}, INTERVAL ({A(a[1])}) {Part(a[0])})");
                // TIMESTAMPDIFF counts whole units elapsed, while SQL Server's DATEDIFF counts
                // boundaries crossed: from 23:00 to 01:00 the next day SQL Server gives 1 day,
                // this gives 0.
                case "DATEDIFF": return L($"TIMESTAMPDIFF({Part(a[0])}, {A(a[1])}, {A(a[2])})");
                case "DATEPART": return Part(a[0]) == "WEEKDAY" ? L($"DAYOFWEEK({A(a[1])})") : L($"EXTRACT({Part(a[0])} FROM {A(a[1])})");
                case "DATENAME": return Part(a[0]) == "MONTH" ? L($"MONTHNAME({A(a[1])})") : Part(a[0]) == "WEEKDAY" ? L($"DAYNAME({A(a[1])})") : L($"EXTRACT({Part(a[0])} FROM {A(a[1])})");
                default: return null;
            }
        }
    }
}
