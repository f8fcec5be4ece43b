// Stand-in for SQL Server: T-SQL text cut into tokens and statements, and the plain token rewrites that turn
// T-SQL into SQLite's dialect (no full T-SQL engine: only what the project's SQL uses).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    enum Tk { Word, Var, Ident, Str, Num, Hex, Punct }

    class Token
    {
        public Tk Kind;
        public string Text;   // as it goes to SQLite
        public string Value;  // identifiers without brackets, strings without quotes
        public Token(Tk kind, string text, string value = null) { Kind = kind; Text = text; Value = value ?? text; }
        public bool Is(string word) => (Kind == Tk.Word || Kind == Tk.Ident) && string.Equals(Value, word, StringComparison.OrdinalIgnoreCase);
        public bool IsKw(string word) => Kind == Tk.Word && string.Equals(Value, word, StringComparison.OrdinalIgnoreCase);
        public bool IsP(string p) => Kind == Tk.Punct && Text == p;
        public bool IsName => Kind == Tk.Word || Kind == Tk.Ident;
        public override string ToString() => Text;
        public static Token Str(string s) => new Token(Tk.Str, "'" + s.Replace("'", "''") + "'", s);
        public static Token W(string s) => new Token(Tk.Word, s);
        public static Token P(string s) => new Token(Tk.Punct, s);
    }

    abstract class Stmt { }
    class SimpleStmt : Stmt { public List<Token> T; public override string ToString() => Sql.Join(T); }
    class IfStmt : Stmt { public List<Token> Cond; public Stmt Then, Else; }
    class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }

    static class Sql
    {
        public static List<Token> Tokenize(string s)
        {
            var list = new List<Token>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    continue;
                }
                // The N prefix is dropped, so N'x' and 'x' give the same token, where SQL Server
                // types the first as nvarchar and the second as varchar.
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    list.Add(Token.Str(sb.ToString()));
                    continue;
                }
                // A double quote always opens an identifier, as in SQL Server with
                // QUOTED_IDENTIFIER ON; with that option OFF SQL Server reads it as a string,
                // which this tokenizer never does.
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    list.Add(new Token(Tk.Ident, "\"" + sb.ToString().Replace("\"", "\"\"") + "\"", sb.ToString()));
                    continue;
                }
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    int st = i; i += 2;
                    while (i < n && Uri.IsHexDigit(s[i])) i++;
                    string hex = s.Substring(st + 2, i - st - 2);
                    list.Add(new Token(Tk.Hex, "X'" + (hex.Length % 2 == 1 ? "0" : "") + hex + "'", hex));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    list.Add(new Token(Tk.Num, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#' || c == '@')
                {
                    int st = i;
                    i++;
                    if (c == '@' && i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#' || s[i] == '@')) i++;
                    string w = s.Substring(st, i - st);
                    list.Add(new Token(c == '@' ? Tk.Var : Tk.Word, w));
                    continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : null;
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "||")
                {
                    list.Add(Token.P(two)); i += 2; continue;
                }
                list.Add(Token.P(c.ToString()));
                i++;
            }
            return list;
        }

        public static string Join(IEnumerable<Token> toks)
        {
            var sb = new StringBuilder();
            Token prev = null;
            foreach (var t in toks)
            {
                if (prev != null && !(t.IsP(".") || prev.IsP(".") || t.IsP(",") || t.IsP(")") || prev.IsP("(") || (t.IsP("(") && prev.IsName))) sb.Append(' ');
                sb.Append(t.Text);
                prev = t;
            }
            return sb.ToString();
        }

        static readonly HashSet<string> StartWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "USE", "SET", "EXEC", "EXECUTE", "BACKUP",
            "RESTORE", "KILL", "IF", "DECLARE", "BEGIN", "PRINT", "GRANT", "DENY", "REVOKE", "RETURN", "TRUNCATE",
            "COMMIT", "ROLLBACK", "WHILE", "DBCC", "CHECKPOINT", "RAISERROR"
        };

        static bool Continues(Token first, Token prev, Token kw, List<Token> sofar)
        {
            string f = first.Value.ToUpperInvariant(), k = kw.Value.ToUpperInvariant(), p = prev.Kind == Tk.Word ? prev.Value.ToUpperInvariant() : prev.Text;
            if (p == "UNION" || p == "ALL" || p == "EXCEPT" || p == "INTERSECT" || p == "AS" || p == ",") return true;
            if (f == "GRANT" || f == "DENY" || f == "REVOKE") return true;
            if (f == "WITH" && (k == "SELECT" || k == "INSERT" || k == "UPDATE" || k == "DELETE") && !TopLevel(sofar).Any(t => t.IsKw("SELECT") || t.IsKw("INSERT") || t.IsKw("UPDATE") || t.IsKw("DELETE"))) return true;
            switch (k)
            {
                case "SELECT": return f == "INSERT" || (f == "DECLARE" && sofar.Any(t => t.IsKw("CURSOR")));
                case "SET": return f == "UPDATE" || f == "ALTER" || p == "DELETE" || p == "UPDATE";
                case "DELETE": case "UPDATE": return p == "ON" || p == "FOR" || p == "AFTER";
                case "EXEC": case "EXECUTE": return f == "INSERT";
                case "DROP": case "ALTER": return f == "ALTER";
                case "IF": return p == "TABLE" || p == "VIEW" || p == "PROCEDURE" || p == "PROC" || p == "INDEX" || p == "DATABASE" || p == "TRIGGER" || p == "FUNCTION";
            }
            return false;
        }

        static IEnumerable<Token> TopLevel(List<Token> t)
        {
            int d = 0;
            foreach (var x in t)
            {
                if (x.IsP("(")) d++;
                else if (x.IsP(")")) d--;
                else if (d == 0) yield return x;
            }
        }

        public static List<Stmt> Parse(List<Token> toks)
        {
            int i = 0;
            var list = new List<Stmt>();
            while (i < toks.Count)
            {
                if (toks[i].IsP(";")) { i++; continue; }
                list.Add(ParseStmt(toks, ref i));
            }
            return list;
        }

        static Stmt ParseStmt(List<Token> toks, ref int i)
        {
            var t = toks[i];
            var next = i + 1 < toks.Count ? toks[i + 1] : null;
            if (t.IsKw("BEGIN") && !(next != null && (next.IsKw("TRAN") || next.IsKw("TRANSACTION") || next.IsKw("DISTRIBUTED"))))
            {
                var b = new BlockStmt();
                i++;
                while (i < toks.Count && !toks[i].IsKw("END"))
                {
                    if (toks[i].IsP(";")) { i++; continue; }
                    b.Body.Add(ParseStmt(toks, ref i));
                }
                i++;
                return b;
            }
            if (t.IsKw("IF"))
            {
                var st = new IfStmt { Cond = new List<Token>() };
                i++;
                int depth = 0;
                while (i < toks.Count)
                {
                    var c = toks[i];
                    if (c.IsP("(")) depth++;
                    else if (c.IsP(")")) depth--;
                    else if (depth == 0 && c.Kind == Tk.Word && StartWords.Contains(c.Value)) break;
                    st.Cond.Add(c); i++;
                }
                st.Then = ParseStmt(toks, ref i);
                while (i < toks.Count && toks[i].IsP(";")) i++;
                if (i < toks.Count && toks[i].IsKw("ELSE")) { i++; st.Else = ParseStmt(toks, ref i); }
                return st;
            }
            if ((t.IsKw("CREATE") || t.IsKw("ALTER")) && next != null &&
                (next.IsKw("PROC") || next.IsKw("PROCEDURE") || next.IsKw("VIEW") || next.IsKw("TRIGGER") || next.IsKw("FUNCTION")))
            {
                var s = new SimpleStmt { T = toks.GetRange(i, toks.Count - i) };
                i = toks.Count;
                return s;
            }
            var res = new List<Token> { t };
            i++;
            int d = 0, cases = 0;
            while (i < toks.Count)
            {
                var c = toks[i];
                if (c.IsP("(")) d++;
                else if (c.IsP(")")) d--;
                else if (c.IsKw("CASE")) cases++;
                else if (c.IsKw("END") && cases > 0) cases--;
                else if (d == 0 && cases == 0)
                {
                    if (c.IsP(";")) { i++; break; }
                    if (c.IsKw("ELSE") || c.IsKw("END")) break;
                    if (c.Kind == Tk.Word && StartWords.Contains(c.Value) && !Continues(t, res[res.Count - 1], c, res)) break;
                }
                res.Add(c); i++;
            }
            return new SimpleStmt { T = res };
        }

        /// <summary>Index of the token closing the parenthesis opened at open.</summary>
        public static int Close(List<Token> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsP("(")) d++;
                else if (t[i].IsP(")")) { d--; if (d == 0) return i; }
            }
            return t.Count - 1;
        }

        /// <summary>Splits tokens at top-level commas.</summary>
        public static List<List<Token>> SplitCommas(List<Token> t)
        {
            var res = new List<List<Token>> { new List<Token>() };
            int d = 0;
            foreach (var x in t)
            {
                if (x.IsP("(")) d++;
                else if (x.IsP(")")) d--;
                if (d == 0 && x.IsP(",")) { res.Add(new List<Token>()); continue; }
                res[res.Count - 1].Add(x);
            }
            if (res.Count == 1 && res[0].Count == 0) res.Clear();
            return res;
        }

        /// <summary>SQLite type for a T-SQL type in CAST.</summary>
        public static string CastType(string tsql)
        {
            var st = SqlType.FromDeclared(tsql);
            if (st == null) return "TEXT";
            switch (st.Token)
            {
                case 0x26: case 0x68: return "INTEGER";
                case 0x6D: case 0x6E: case 0x6A: return "REAL";
                case 0xA5: return "BLOB";
                default: return "TEXT";
            }
        }

        public static readonly string GetDateSql = "datetime_tick(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";
        public static readonly string GetUtcDateSql = "datetime_tick(strftime('%Y-%m-%d %H:%M:%f','now'))";
        public static readonly string NewIdSql = "upper(hex(randomblob(4))||'-'||hex(randomblob(2))||'-4'||substr(hex(randomblob(2)),2)||'-'||substr('89AB',1+(abs(random())%4),1)||substr(hex(randomblob(2)),2)||'-'||hex(randomblob(6)))";

        static readonly System.Text.RegularExpressions.Regex DateLiteral = new System.Text.RegularExpressions.Regex(
            @"^(\d{1,2}/\d{1,2}/\d{4}|\d{4}-\d{2}-\d{2})([ T]\d{1,2}:\d{2}(:\d{2}(\.\d+)?)?(\s*[AP]M)?)?$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        static readonly HashSet<string> NotAlias = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "WHERE", "ORDER", "GROUP", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "CROSS", "FULL", "ON", "UNION", "HAVING", "LIMIT", "EXCEPT", "INTERSECT"
        };

        static readonly HashSet<string> SysTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "sysdatabases", "sysprocesses", "sysobjects", "syslogins", "sysusers"
        };

        /// <summary>
        /// Rewrites T-SQL tokens of a statement (or expression) into SQLite text. Fills the names of system
        /// tables it refers to (to be built before the statement runs) and the variables it uses.
        /// </summary>
        public static string Translate(List<Token> input, Translation tr)
        {
            var t = new List<Token>(input);
            // qualifiers: db..x, db.dbo.x, dbo.x, sys.x, INFORMATION_SCHEMA.x
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].IsName) continue;
                if (i + 3 < t.Count && t[i + 1].IsP(".") && t[i + 2].IsP(".") && t[i + 3].IsName) { t.RemoveRange(i, 3); i--; continue; }
                if (i + 4 < t.Count && t[i + 1].IsP(".") && t[i + 2].Is("dbo") && t[i + 3].IsP(".") && t[i + 4].IsName) { t.RemoveRange(i, 4); i--; continue; }
                if (i + 2 < t.Count && t[i].Is("dbo") && t[i + 1].IsP(".") && t[i + 2].IsName && (i == 0 || !t[i - 1].IsP("."))) { t.RemoveRange(i, 2); i--; continue; }
                if (i + 2 < t.Count && (t[i].Is("sys") || t[i].Is("INFORMATION_SCHEMA")) && t[i + 1].IsP(".") && t[i + 2].IsName)
                {
                    string name = t[i].Value.ToLowerInvariant() + "_" + t[i + 2].Value.ToLowerInvariant();
                    t.RemoveRange(i, 3);
                    t.Insert(i, Token.W(name));
                    i--; continue;
                }
            }
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                bool call = i + 1 < t.Count && t[i + 1].IsP("(");
                if (x.IsName && (i == 0 || !t[i - 1].IsP(".")) && !call && (SysTables.Contains(x.Value) || x.Value.StartsWith("sys_", StringComparison.OrdinalIgnoreCase) || x.Value.StartsWith("information_schema_", StringComparison.OrdinalIgnoreCase))
                    && i > 0 && (t[i - 1].IsKw("FROM") || t[i - 1].IsKw("JOIN") || t[i - 1].IsP(",") && tr.InFrom(t, i)))
                {
                    string name = x.Value.ToLowerInvariant();
                    tr.SystemTables.Add(name);
                    bool aliased = i + 1 < t.Count && (t[i + 1].IsKw("AS") || t[i + 1].Kind == Tk.Ident || (t[i + 1].Kind == Tk.Word && !NotAlias.Contains(t[i + 1].Value)));
                    t[i] = Token.W("temp.__sys_" + name + (aliased ? "" : " AS " + x.Value));
                    continue;
                }
                if (x.Kind == Tk.Var)
                {
                    string v = x.Value.ToUpperInvariant();
                    // @@IDENTITY and SCOPE_IDENTITY() both become last_insert_rowid(), so their
                    // SQL Server difference after an insert made by a trigger is lost; @@ROWCOUNT
                    // becomes SQLite's changes(), which counts only rows written by INSERT, UPDATE
                    // or DELETE, while SQL Server also counts rows a SELECT returned; @@ERROR and
                    // @@TRANCOUNT are always 0 here.
                    if (v == "@@IDENTITY") t[i] = Token.W("last_insert_rowid()");
                    else if (v == "@@ROWCOUNT") t[i] = Token.W("changes()");
                    else if (v == "@@SPID") t[i] = Token.W(tr.Spid.ToString());
                    else if (v == "@@VERSION") t[i] = Token.Str("Microsoft SQL Server stand-in (SQLite " + tr.SqliteVersion + ")");
                    else if (v == "@@SERVERNAME") t[i] = Token.Str(tr.ServerName);
                    else if (v == "@@ERROR" || v == "@@TRANCOUNT") t[i] = Token.W("0");
                    else if (!v.StartsWith("@@")) tr.Variables.Add(x.Value);
                    continue;
                }
                if (x.Kind == Tk.Word && call)
                {
                    string f = x.Value.ToLowerInvariant();
                    int close = Close(t, i + 1);
                    bool empty = close == i + 2;
                    switch (f)
                    {
                        case "getdate": case "current_timestamp": case "sysdatetime":
                            if (empty) { t.RemoveRange(i, 3); t.Insert(i, Token.W(Sql.GetDateSql)); }
                            continue;
                        case "getutcdate": case "sysutcdatetime":
                            if (empty) { t.RemoveRange(i, 3); t.Insert(i, Token.W(Sql.GetUtcDateSql)); }
                            continue;
                        case "newid":
                            if (empty) { t.RemoveRange(i, 3); t.Insert(i, Token.W(Sql.NewIdSql)); }
                            continue;
                        case "scope_identity":
                            if (empty) { t.RemoveRange(i, 3); t.Insert(i, Token.W("last_insert_rowid()")); }
                            continue;
                        case "isnull": t[i] = Token.W("ifnull"); continue;
                        // SQL Server's LEN ignores trailing spaces and DATALENGTH counts bytes,
                        // two per nvarchar character, while SQLite's length counts characters with
                        // trailing spaces: LEN('ab ') is 2 and DATALENGTH(N'ab') is 4 in SQL
                        // Server, but both give 3 and 2 here.
                        case "len": t[i] = Token.W("length"); continue;
                        case "datalength": t[i] = Token.W("length"); continue;
                        case "substring": t[i] = Token.W("substr"); continue;
                        case "db_name":
                            if (empty) { t.RemoveRange(i, 3); t.Insert(i, Token.Str(tr.Database)); }
                            continue;
                        case "user_name": case "current_user": case "suser_name":
                            if (empty) { t.RemoveRange(i, 3); t.Insert(i, Token.Str(f == "user_name" ? "dbo" : tr.Login)); }
                            continue;
                        case "host_name":
                            if (empty) { t.RemoveRange(i, 3); t.Insert(i, Token.Str(tr.HostName)); }
                            continue;
                        case "dateadd": case "datediff": case "datepart": case "datename":
                            if (i + 2 < t.Count && t[i + 2].IsName) t[i + 2] = Token.Str(t[i + 2].Value.ToLowerInvariant());
                            continue;
                        case "cast":
                            {
                                int asAt = -1, d = 0;
                                for (int j = i + 1; j < close; j++)
                                {
                                    if (t[j].IsP("(")) d++;
                                    else if (t[j].IsP(")")) d--;
                                    else if (d == 1 && t[j].IsKw("AS")) asAt = j;
                                }
                                if (asAt > 0)
                                {
                                    string type = Join(t.GetRange(asAt + 1, close - asAt - 1));
                                    t.RemoveRange(asAt + 1, close - asAt - 1);
                                    t.Insert(asAt + 1, Token.W(CastType(type)));
                                }
                                continue;
                            }
                        case "convert":
                            {
                                var args = SplitCommas(t.GetRange(i + 2, close - i - 2));
                                if (args.Count >= 2)
                                {
                                    var repl = new List<Token> { Token.W("CAST"), Token.P("(") };
                                    repl.AddRange(args[1]);
                                    repl.Add(Token.W("AS"));
                                    repl.Add(Token.W(CastType(Join(args[0]))));
                                    repl.Add(Token.P(")"));
                                    t.RemoveRange(i, close - i + 1);
                                    t.InsertRange(i, repl);
                                    i--;
                                }
                                continue;
                            }
                    }
                }
                // TOP n / TOP (n): LIMIT n at the end of that SELECT
                if (x.IsKw("TOP") && i > 0 && (t[i - 1].IsKw("SELECT") || t[i - 1].IsKw("DISTINCT") || t[i - 1].IsKw("ALL")))
                {
                    List<Token> count;
                    int end;
                    if (i + 1 < t.Count && t[i + 1].IsP("(")) { end = Close(t, i + 1); count = t.GetRange(i + 2, end - i - 2); }
                    else { end = i + 1; count = new List<Token> { t[i + 1] }; }
                    int stop = end + 1;
                    // PERCENT and WITH TIES are dropped, not emulated: TOP 10 PERCENT becomes
                    // LIMIT 10, ten rows, and rows tied with the last one are not added.
                    if (stop < t.Count && t[stop].IsKw("PERCENT")) stop++;
                    if (stop + 1 < t.Count && t[stop].IsKw("WITH") && t[stop + 1].IsKw("TIES")) stop += 2;
                    t.RemoveRange(i, stop - i);
                    int d = 0, at = t.Count;
                    for (int j = i; j < t.Count; j++)
                    {
                        if (t[j].IsP("(")) d++;
                        else if (t[j].IsP(")")) { if (d == 0) { at = j; break; } d--; }
                        else if (d == 0 && (t[j].IsKw("UNION") || t[j].IsP(";"))) { at = j; break; }
                    }
                    var lim = new List<Token> { Token.W("LIMIT") };
                    lim.AddRange(count);
                    t.InsertRange(at, lim);
                    i--;
                    continue;
                }
                // table hints: WITH (NOLOCK)
                if (x.IsKw("WITH") && i + 2 < t.Count && t[i + 1].IsP("(") && (t[i + 2].IsKw("NOLOCK") || t[i + 2].IsKw("ROWLOCK") || t[i + 2].IsKw("UPDLOCK") || t[i + 2].IsKw("HOLDLOCK") || t[i + 2].IsKw("READPAST") || t[i + 2].IsKw("TABLOCK") || t[i + 2].IsKw("TABLOCKX")))
                {
                    // Locking hints are removed outright, so NOLOCK, UPDLOCK and the others have
                    // no effect on how SQLite reads or writes.
                    t.RemoveRange(i, Close(t, i + 1) - i + 1);
                    i--;
                    continue;
                }
                // date literals ('12/14/2026 3:46:26 PM', '2026-12-14'): SQL Server reads them as datetimes; the stand-in
                // stores datetimes as 'yyyy-MM-dd HH:mm:ss.fff' text, so they are written that way to compare right
                if (x.Kind == Tk.Str && DateLiteral.IsMatch(x.Value) && SqlType.ToDateTime(x.Value) is DateTime lit)
                {
                    t[i] = Token.Str(SqlType.DateText(lit));
                    continue;
                }
                // + becomes || only when a string literal stands right beside it; between two
                // string columns or variables it stays +, which SQLite evaluates as numeric
                // addition where SQL Server would concatenate.
                if (x.IsP("+") && ((i > 0 && t[i - 1].Kind == Tk.Str) || (i + 1 < t.Count && t[i + 1].Kind == Tk.Str)))
                    t[i] = Token.P("||");
            }
            return Join(t);
        }
    }

    /// <summary>What a translated statement needs from the session: variables, system tables, context.</summary>
    class Translation
    {
        public HashSet<string> SystemTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public HashSet<string> Variables = new HashSet<string>();
        public int Spid;
        public string Database, Login, HostName, ServerName, SqliteVersion;

        /// <summary>Whether a name after a comma is in a FROM list (old-style joins).</summary>
        public bool InFrom(List<Token> t, int i)
        {
            int d = 0;
            for (int j = i - 1; j >= 0; j--)
            {
                if (t[j].IsP(")")) d++;
                else if (t[j].IsP("(")) { if (d == 0) return false; d--; }
                else if (d == 0 && t[j].IsKw("FROM")) return true;
                else if (d == 0 && (t[j].IsKw("SELECT") || t[j].IsKw("WHERE") || t[j].IsKw("SET"))) return false;
            }
            return false;
        }
    }
}
