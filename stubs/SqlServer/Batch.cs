// Stand-in for SQL Server: runs the statements of a session's batches and RPCs on SQLite, sends their results as
// TDS tokens, and carries out what SQLite has no statement for (USE, BACKUP, RESTORE, KILL, procedures, logins, ...).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    class Batch : IDisposable
    {
        class Ctx
        {
            public Dictionary<string, object> Vars;
            public TokenWriter W;
            public bool InProc, Returned;
            public byte DoneToken => InProc ? TokenWriter.TokDoneInProc : TokenWriter.TokDone;
        }

        readonly Session S;
        readonly Engine E;
        SqliteConnection Conn;

        public Batch(Session s)
        {
            S = s;
            E = s.Server.Engine;
            Conn = E.Open(s.Database);
        }

        public void Dispose() { Conn?.Dispose(); Conn = null; }

        /// <summary>Attention: the statement running on SQLite stops.</summary>
        public void Interrupt()
        {
            var c = Conn;
            if (c != null) SQLitePCL.raw.sqlite3_interrupt(c.Handle);
        }

        public void UseDatabase(string db)
        {
            var c = E.Open(db);
            Conn?.Dispose();
            Conn = c;
            S.Database = db;
        }

        // ---------------------------------------------------------------- entry points

        /// <summary>Runs a batch; an error ends it and goes out as an ERROR token. Returns the error text or null.</summary>
        public string RunBatch(string sql, Dictionary<string, object> vars, TokenWriter w, bool inProc)
        {
            var ctx = new Ctx { Vars = vars, W = w, InProc = inProc };
            return Guard(ctx, () => RunText(sql, ctx));
        }

        void RunText(string sql, Ctx ctx)
        {
            var stmts = Sql.Parse(Sql.Tokenize(sql));
            for (int k = 0; k < stmts.Count && !ctx.Returned; k++)
            {
                // a procedure named first in a batch runs without EXEC
                if (k == 0 && stmts[k] is SimpleStmt ss && ss.T[0].IsName && !KnownFirstWords.Contains(ss.T[0].Value))
                    ExecProc(ss.T, 0, ctx);
                else Exec(stmts[k], ctx);
            }
        }

        public void RunRpc(string proc, List<KeyValuePair<string, object>> ps, TokenWriter w)
        {
            var ctx = new Ctx { Vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), W = w, InProc = true };
            string err = Guard(ctx, () =>
            {
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    // The second RPC parameter, the parameter definition list, is skipped, so the
                    // values keep the types they arrived with instead of being converted to the
                    // declared types, as SQL Server does.
                    foreach (var p in ps.Skip(2)) ctx.Vars[p.Key] = p.Value;
                    RunText(ps.Count > 0 ? ps[0].Value as string ?? "" : "", ctx);
                }
                else CallProc(proc, ps.Select(p => (p.Key, p.Value)).ToList(), ctx);
            });
            w.ReturnStatus(err == null ? 0 : -6);
            w.Done(TokenWriter.TokDoneProc, (ushort)(err == null ? 0 : TokenWriter.DoneError), 0, 0);
        }

        string Guard(Ctx ctx, Action a)
        {
            SqlError err;
            try { a(); return null; }
            catch (SqlError e) { err = e; }
            catch (SqliteException e) { err = Map(e); }
            catch (FormatException e) { err = new SqlError(8114, "Error converting data type. " + e.Message); }
            catch (Exception e) when (!(e is System.IO.IOException)) { err = new SqlError(50000, "The SQL Server stand-in failed: " + e.Message); }
            ctx.W.Message(true, err.Number, err.State, err.Class, err.Message, S.Server.ServerName, "", 1);
            ctx.W.Done(ctx.DoneToken, TokenWriter.DoneError | TokenWriter.DoneMore, 0, 0);
            return err.Message;
        }

        SqlError Map(SqliteException e)
        {
            string m = e.Message;
            int q = m.IndexOf('\''), q2 = m.LastIndexOf('\'');
            if (m.StartsWith("SQLite Error") && q >= 0 && q2 > q) m = m.Substring(q + 1, q2 - q - 1);
            m = m.TrimEnd('.');
            string Strip(string n) => n.Replace("main.", "").Replace("temp.", "");
            System.Text.RegularExpressions.Match r;
            if ((r = System.Text.RegularExpressions.Regex.Match(m, @"no such table: (\S+)")).Success) return new SqlError(208, $"Invalid object name '{Strip(r.Groups[1].Value)}'.", 16, 1);
            if ((r = System.Text.RegularExpressions.Regex.Match(m, @"no such column: (\S+)")).Success) return new SqlError(207, $"Invalid column name '{r.Groups[1].Value.Split('.').Last()}'.", 16, 1);
            if ((r = System.Text.RegularExpressions.Regex.Match(m, @"no such function: (\S+)")).Success) return new SqlError(195, $"'{r.Groups[1].Value}' is not a recognized built-in function name.", 15, 10);
            if ((r = System.Text.RegularExpressions.Regex.Match(m, "near \"(.*)\": syntax error")).Success) return new SqlError(102, $"Incorrect syntax near '{r.Groups[1].Value}'.", 15, 1);
            if ((r = System.Text.RegularExpressions.Regex.Match(m, @"(?:table|view|index) (\S+) already exists")).Success) return new SqlError(2714, $"There is already an object named '{Strip(r.Groups[1].Value).Trim('"')}' in the database.", 16, 6);
            if ((r = System.Text.RegularExpressions.Regex.Match(m, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
                return new SqlError(515, $"Cannot insert the value NULL into column '{r.Groups[2].Value}', table '{S.Database}.dbo.{r.Groups[1].Value}'; column does not allow nulls. INSERT fails.", 16, 2);
            if ((r = System.Text.RegularExpressions.Regex.Match(m, @"UNIQUE constraint failed: (\w+)\.(.*)$")).Success)
            {
                string table = r.Groups[1].Value;
                var cols = r.Groups[2].Value.Split(',').Select(c => c.Trim().Split('.').Last()).ToList();
                var pk = Rows($"PRAGMA table_info(\"{table}\")").Where(x => Convert.ToInt64(x[5]) > 0).Select(x => (string)x[1]).ToList();
                // The constraint in the message is always called PK_ plus the table name (or UQ_
                // plus the table name below), not the declared or system-generated constraint name
                // that SQL Server reports.
                if (pk.SequenceEqual(cols, StringComparer.OrdinalIgnoreCase))
                    return new SqlError(2627, $"Violation of PRIMARY KEY constraint 'PK_{table}'. Cannot insert duplicate key in object 'dbo.{table}'.", 14, 1);
                foreach (var ix in Rows($"PRAGMA index_list(\"{table}\")").Where(x => Convert.ToInt64(x[2]) == 1))
                {
                    var ixCols = Rows($"PRAGMA index_info(\"{ix[1]}\")").Select(x => (string)x[2]).ToList();
                    if (!ixCols.SequenceEqual(cols, StringComparer.OrdinalIgnoreCase)) continue;
                    string name = (string)ix[1];
                    if (name.StartsWith("sqlite_autoindex")) return new SqlError(2627, $"Violation of UNIQUE KEY constraint 'UQ_{table}'. Cannot insert duplicate key in object 'dbo.{table}'.", 14, 1);
                    return new SqlError(2601, $"Cannot insert duplicate key row in object 'dbo.{table}' with unique index '{name}'.", 14, 1);
                }
                return new SqlError(2627, $"Violation of UNIQUE KEY constraint. Cannot insert duplicate key in object 'dbo.{table}'.", 14, 1);
            }
            // Any other SQLite failure goes out as error 50000 with SQLite's own wording, a number
            // SQL Server uses only for user-raised messages, never for engine errors.
            return new SqlError(50000, m, 16, 1);
        }

        List<object[]> Rows(string sql, params (string, object)[] ps)
        {
            using var cmd = Conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
            using var r = cmd.ExecuteReader();
            var list = new List<object[]>();
            while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); list.Add(row); }
            return list;
        }

        // ---------------------------------------------------------------- statements

        static readonly HashSet<string> KnownFirstWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "USE", "SET", "EXEC", "EXECUTE", "BACKUP", "RESTORE",
            "KILL", "IF", "DECLARE", "BEGIN", "PRINT", "GRANT", "DENY", "REVOKE", "RETURN", "TRUNCATE", "COMMIT", "ROLLBACK", "WITH",
            "WHILE", "DBCC", "CHECKPOINT", "RAISERROR", "SAVE", "END", "ELSE"
        };

        void Exec(Stmt st, Ctx ctx)
        {
            switch (st)
            {
                case BlockStmt b:
                    foreach (var x in b.Body) { if (ctx.Returned) break; Exec(x, ctx); }
                    break;
                case IfStmt i:
                    if (Convert.ToInt64(EvalScalar(new[] { Token.W("CASE"), Token.W("WHEN") }.Concat(i.Cond).Concat(new[] { Token.W("THEN"), Token.W("1"), Token.W("ELSE"), Token.W("0"), Token.W("END") }).ToList(), ctx)) == 1)
                        Exec(i.Then, ctx);
                    else if (i.Else != null) Exec(i.Else, ctx);
                    break;
                case SimpleStmt s:
                    ExecSimple(s.T, ctx);
                    break;
            }
        }

        static string W(List<Token> t, int i) => i < t.Count && t[i].IsName ? t[i].Value.ToUpperInvariant() : "";

        /// <summary>The name that a (possibly qualified) object name ends in, and the index after it.</summary>
        static string Name(List<Token> t, ref int i)
        {
            string name = t[i].Value;
            i++;
            while (i + 1 < t.Count && t[i].IsP("."))
            {
                if (t[i + 1].IsP(".")) { i++; continue; }
                name = t[i + 1].Value; i += 2;
            }
            return name;
        }

        void ExecSimple(List<Token> t, Ctx ctx)
        {
            string f = W(t, 0), s2 = W(t, 1);
            switch (f)
            {
                case "USE": Use(t[1].Value, ctx); return;
                case "SET":
                    // The value is stored as evaluated and is not converted to the variable's
                    // declared type, unlike a SQL Server assignment, which converts it (so a
                    // string set into an int variable stays a string here).
                    if (t.Count > 2 && t[1].Kind == Tk.Var && t[2].IsP("=")) ctx.Vars[t[1].Value] = EvalScalar(t.Skip(3).ToList(), ctx);
                    else if (s2 == "NOCOUNT") S.NoCount = W(t, 2) == "ON";
                    return; // other SET options: accepted and ignored
                case "DECLARE":
                    foreach (var item in Sql.SplitCommas(t.Skip(1).ToList()))
                    {
                        int eq = item.FindIndex(x => x.IsP("="));
                        ctx.Vars[item[0].Value] = eq > 0 ? Coerce(EvalScalar(item.Skip(eq + 1).ToList(), ctx), Sql.Join(item.GetRange(1, eq - 1).Where(x => !x.IsKw("AS")))) : DBNull.Value;
                    }
                    return;
                case "PRINT":
                    ctx.W.Message(false, 0, 1, 0, Convert.ToString(EvalScalar(t.Skip(1).ToList(), ctx)), S.Server.ServerName, "", 1);
                    return;
                case "RAISERROR":
                    {
                        int open = t.FindIndex(x => x.IsP("("));
                        var args = Sql.SplitCommas(t.GetRange(open + 1, Sql.Close(t, open) - open - 1));
                        // Only the message and the severity are read: the state argument and
                        // printf-style substitution arguments are not used. An error of severity
                        // above 10 also ends the whole batch here, whereas SQL Server sends the
                        // error and goes on with the next statement.
                        var sev = args.Count > 1 ? Convert.ToInt32(EvalScalar(args[1], ctx)) : 16;
                        var msg = Convert.ToString(EvalScalar(args[0], ctx));
                        if (sev > 10) throw new SqlError(50000, msg, (byte)sev, 1);
                        ctx.W.Message(false, 50000, 1, (byte)sev, msg, S.Server.ServerName, "", 1);
                        return;
                    }
                case "RETURN": ctx.Returned = true; return;
                case "BEGIN": case "COMMIT": case "ROLLBACK": case "SAVE": case "CHECKPOINT": case "DBCC": case "GRANT": case "DENY": case "REVOKE":
                    return; // transactions and permissions: accepted and ignored
                case "EXEC": case "EXECUTE": ExecProc(t, 1, ctx); return;
                case "KILL": Kill(t, ctx); return;
                case "BACKUP": Backup(t, ctx); return;
                case "RESTORE": Restore(t, ctx); return;
                // TRUNCATE becomes a plain DELETE, so an AUTOINCREMENT counter in sqlite_sequence
                // is kept, unlike SQL Server, where TRUNCATE TABLE resets the identity to its
                // seed.
                case "TRUNCATE": { int i = 2; Query(Sql.Tokenize("DELETE FROM \"" + Name(t, ref i) + "\""), ctx); return; }
                case "CREATE":
                    switch (s2)
                    {
                        case "DATABASE":
                            if (!t[2].Value.Equals(S.InitDatabase, StringComparison.OrdinalIgnoreCase)) E.CreateDatabase(t[2].Value); // --init made it already
                            Done(ctx, 0xC6, 0, false);
                            return;
                        case "TABLE": CreateTable(t, ctx); return;
                        case "VIEW": CreateView(t, ctx); return;
                        case "PROC": case "PROCEDURE": StoreProc(t, false); return;
                        case "INDEX": case "UNIQUE": case "CLUSTERED": case "NONCLUSTERED": CreateIndex(t); return;
                        case "LOGIN": CreateLogin(t); return;
                        case "USER": CreateUser(t); return;
                        case "ROLE": case "SCHEMA": case "STATISTICS": return; // accepted and ignored
                    }
                    throw new SqlError(50000, $"CREATE {s2} is not supported by the SQL Server stand-in.");
                case "ALTER":
                    switch (s2)
                    {
                        case "DATABASE":
                            if (t.Any(x => x.IsKw("OFFLINE"))) E.SetOffline(t[2].Value, true, S);
                            else if (t.Any(x => x.IsKw("ONLINE"))) E.SetOffline(t[2].Value, false, S);
                            return; // other database options: accepted and ignored
                        case "TABLE": AlterTable(t, ctx); return;
                        case "PROC": case "PROCEDURE": StoreProc(t, true); return;
                        case "VIEW": { int i = 2; Engine.Exec(Conn, $"DROP VIEW IF EXISTS \"{Name(t, ref i)}\""); CreateView(t, ctx); return; }
                        case "LOGIN": AlterLogin(t); return;
                    }
                    return; // other ALTERs (users, roles, indexes): accepted and ignored
                case "DROP":
                    switch (s2)
                    {
                        case "DATABASE":
                            foreach (var n in Sql.SplitCommas(t.Skip(2).ToList())) E.DropDatabase(n[0].Value, S);
                            return;
                        case "LOGIN": DropLogin(t[2].Value); return;
                        case "USER": DropUser(t[2].Value); return;
                        case "PROC": case "PROCEDURE":
                            {
                                int i = 2;
                                if (W(t, i) == "IF") i += 2;
                                string n = Name(t, ref i);
                                if (!Engine.TableExists(Conn, "__procs") || Convert.ToInt64(Engine.Scalar(Conn, "SELECT count(*) FROM __procs WHERE name = @n", ("@n", n))) == 0)
                                {
                                    if (W(t, 2) == "IF") return;
                                    throw new SqlError(3701, $"Cannot drop the procedure '{n}', because it does not exist or you do not have permission.", 11, 5);
                                }
                                Engine.Exec(Conn, "DELETE FROM __procs WHERE name = @n", ("@n", n));
                                return;
                            }
                        case "ROLE": case "SCHEMA": case "STATISTICS": return;
                    }
                    Query(t, ctx);
                    return;
                case "SELECT":
                    if (t.Count > 2 && t[1].Kind == Tk.Var && t[2].IsP("=")) { AssignSelect(t, ctx); return; }
                    Query(t, ctx);
                    return;
            }
            Query(t, ctx);
        }

        void Done(Ctx ctx, ushort curCmd, long rows, bool count)
        {
            ctx.W.Done(ctx.DoneToken, (ushort)(TokenWriter.DoneMore | (count && !S.NoCount ? TokenWriter.DoneCount : 0)), curCmd, rows);
        }

        void Use(string name, Ctx ctx)
        {
            string db = E.FindDatabase(name);
            if (db == null) throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.", 16, 1);
            if (E.IsOffline(db)) throw new SqlError(942, $"Database '{db}' cannot be opened because it is offline.", 14, 4);
            string old = S.Database;
            UseDatabase(db);
            S.DatabaseChanged(ctx.W, old);
        }

        // ---------------------------------------------------------------- queries

        Translation NewTranslation() => new Translation
        {
            Spid = S.Spid, Database = S.Database, Login = S.Login, HostName = S.HostName, ServerName = S.Server.ServerName, SqliteVersion = Conn.ServerVersion
        };

        void Query(List<Token> t, Ctx ctx)
        {
            if ((t[0].IsKw("INSERT") && !t[1].IsKw("INTO")) || (t[0].IsKw("DELETE") && !t[1].IsKw("FROM")))
                t = t.Take(1).Concat(new[] { Token.W(t[0].IsKw("INSERT") ? "INTO" : "FROM") }).Concat(t.Skip(1)).ToList();
            var tr = NewTranslation();
            var hints = SelectHints(t);
            string sql = Sql.Translate(t, tr);
            string f = W(t, 0);
            Run(sql, tr, ctx, f == "INSERT" ? (ushort)0xC3 : f == "UPDATE" ? (ushort)0xC5 : f == "DELETE" ? (ushort)0xC4 : (ushort)0xC1, hints);
        }

        SqliteCommand Prepare(string sql, Translation tr, Ctx ctx)
        {
            BuildSystemTables(tr.SystemTables);
            var cmd = Conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (var v in tr.Variables)
            {
                if (!ctx.Vars.TryGetValue(v, out var val)) { cmd.Dispose(); throw new SqlError(137, $"Must declare the scalar variable \"{v}\".", 15, 2); }
                cmd.Parameters.AddWithValue(v, val ?? DBNull.Value);
            }
            return cmd;
        }

        void Run(string sql, Translation tr, Ctx ctx, ushort curCmd, List<SqlType> hints)
        {
            using var cmd = Prepare(sql, tr, ctx);
            using var r = cmd.ExecuteReader();
            if (r.FieldCount == 0)
            {
                Done(ctx, curCmd, Math.Max(0, r.RecordsAffected), curCmd != 0xC1);
                return;
            }
            var names = new List<string>();
            var decl = new List<string>();
            for (int i = 0; i < r.FieldCount; i++)
            {
                names.Add(r.GetName(i));
                string d = null;
                try { d = r.GetDataTypeName(i); } catch (InvalidOperationException) { }
                decl.Add(d);
            }
            var rows = new List<object[]>();
            while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); rows.Add(row); }
            var types = new List<SqlType>();
            for (int i = 0; i < names.Count; i++)
            {
                var hint = hints != null && i < hints.Count ? hints[i] : null;
                string d = decl[i];
                bool storageName = d == "INTEGER" || d == "REAL" || d == "TEXT" || d == "BLOB";
                if (d != null && (d.Equals("decimal", StringComparison.OrdinalIgnoreCase) || d.Equals("numeric", StringComparison.OrdinalIgnoreCase)))
                    d = DeclaredType(r, i) ?? d; // the reader drops "(p,s)"; the table's definition has it
                types.Add(hint ?? (storageName ? null : SqlType.FromDeclared(d)) ?? Infer(rows, i));
            }
            ctx.W.ColMetadata(names, types);
            foreach (var row in rows) ctx.W.Row(types, row);
            // The count bit is set even under SET NOCOUNT ON, unlike SQL Server, which leaves the
            // row count out of the DONE token when NOCOUNT is on.
            ctx.W.Done(ctx.DoneToken, TokenWriter.DoneMore | TokenWriter.DoneCount, 0xC1, rows.Count);
        }

        string DeclaredType(SqliteDataReader r, int i)
        {
            var schema = r.GetSchemaTable();
            string table = schema.Rows[i]["BaseTableName"] as string, column = schema.Rows[i]["BaseColumnName"] as string;
            if (table == null || column == null) return null;
            return Rows($"PRAGMA table_info(\"{table}\")").Where(c => column.Equals((string)c[1], StringComparison.OrdinalIgnoreCase)).Select(c => c[2] as string).FirstOrDefault();
        }

        /// <summary>
        /// Without a declared type or a hint, the column type is guessed from the returned values,
        /// unlike SQL Server, which types an expression by its operands. A column of only NULLs
        /// becomes int, a value of 3000000000 makes the whole column bigint, and mixed integers and
        /// reals make it float.
        /// </summary>
        static SqlType Infer(List<object[]> rows, int i)
        {
            var vals = rows.Select(r => r[i]).Where(v => v != null && !(v is DBNull)).ToList();
            if (vals.Count == 0) return SqlType.Int;
            if (vals.All(v => v is long)) return vals.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? SqlType.Int : SqlType.BigInt;
            if (vals.All(v => v is long || v is double)) return SqlType.Float;
            if (vals.All(v => v is byte[])) return SqlType.VarBinary;
            return SqlType.NVarChar(vals.Any(v => v is string s && s.Length > 4000));
        }

        /// <summary>Types that SQL Server gives the plain expressions of a select list (getdate(), @@IDENTITY, CAST ...).</summary>
        static List<SqlType> SelectHints(List<Token> t)
        {
            if (!t[0].IsKw("SELECT")) return null;
            int i = 1;
            if (W(t, i) == "DISTINCT" || W(t, i) == "ALL") i++;
            if (W(t, i) == "TOP") i += t[i + 1].IsP("(") ? Sql.Close(t, i + 1) - i + 1 : 2;
            int end = i, d = 0;
            for (; end < t.Count; end++)
            {
                if (t[end].IsP("(")) d++;
                else if (t[end].IsP(")")) d--;
                else if (d == 0 && (t[end].IsKw("FROM") || t[end].IsKw("INTO") || t[end].IsKw("WHERE") || t[end].IsKw("UNION") || t[end].IsKw("ORDER") || t[end].IsKw("GROUP"))) break;
            }
            var hints = new List<SqlType>();
            foreach (var item in Sql.SplitCommas(t.GetRange(i, end - i)))
            {
                if (item.Any(x => x.IsP("*"))) break;
                SqlType h = null;
                int stop = 1;
                var x0 = item[0];
                string fn = x0.Kind == Tk.Word ? x0.Value.ToLowerInvariant() : "";
                if (x0.Kind == Tk.Var && (x0.Value.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)))
                    h = SqlType.FromDeclared("numeric(38,0)");
                else if (item.Count > 2 && item[1].IsP("("))
                {
                    stop = Sql.Close(item, 1) + 1;
                    bool empty = stop == 3;
                    if (empty && (fn == "getdate" || fn == "getutcdate" || fn == "sysdatetime" || fn == "current_timestamp")) h = SqlType.FromDeclared("datetime");
                    else if (empty && fn == "scope_identity") h = SqlType.FromDeclared("numeric(38,0)");
                    else if (empty && fn == "newid") h = SqlType.FromDeclared("uniqueidentifier");
                    else if (fn == "cast")
                    {
                        int asAt = item.FindLastIndex(stop - 1, x => x.IsKw("AS"));
                        if (asAt > 0) h = SqlType.FromDeclared(Sql.Join(item.GetRange(asAt + 1, stop - 2 - asAt)));
                    }
                    else if (fn == "convert")
                    {
                        var args = Sql.SplitCommas(item.GetRange(2, stop - 3));
                        if (args.Count >= 2) h = SqlType.FromDeclared(Sql.Join(args[0]));
                    }
                }
                bool plain = stop == item.Count || item[stop].IsKw("AS") || (stop == item.Count - 1 && item[stop].IsName);
                hints.Add(plain ? h : null);
            }
            return hints;
        }

        object EvalScalar(List<Token> expr, Ctx ctx)
        {
            if (expr.Count == 1 && expr[0].Kind == Tk.Str) return expr[0].Value;
            if (expr.Count == 1 && expr[0].Kind == Tk.Var && !expr[0].Value.StartsWith("@@") && ctx.Vars.TryGetValue(expr[0].Value, out var v)) return v;
            var tr = NewTranslation();
            string sql = "SELECT " + Sql.Translate(expr, tr);
            using var cmd = Prepare(sql, tr, ctx);
            var res = cmd.ExecuteScalar();
            return res ?? DBNull.Value;
        }

        void AssignSelect(List<Token> t, Ctx ctx)
        {
            // SELECT @a = expr, @b = expr [FROM ...]: the last row's values go into the variables
            int end = t.FindIndex(1, x => x.IsKw("FROM"));
            var items = Sql.SplitCommas(t.GetRange(1, (end < 0 ? t.Count : end) - 1));
            var sel = new List<Token> { Token.W("SELECT") };
            for (int i = 0; i < items.Count; i++) { if (i > 0) sel.Add(Token.P(",")); sel.AddRange(items[i].Skip(2)); }
            if (end >= 0) sel.AddRange(t.Skip(end));
            var tr = NewTranslation();
            using var cmd = Prepare(Sql.Translate(sel, tr), tr, ctx);
            using var r = cmd.ExecuteReader();
            while (r.Read())
                for (int i = 0; i < items.Count; i++) ctx.Vars[items[i][0].Value] = r.GetValue(i);
        }

        // ---------------------------------------------------------------- system tables

        void Fill(string name, string columns, IEnumerable<object[]> rows)
        {
            string defs = System.Text.RegularExpressions.Regex.Replace(columns, @"(char\(\d+\))", "$1 COLLATE NOCASE");
            Engine.Exec(Conn, $"CREATE TEMP TABLE IF NOT EXISTS __sys_{name}({defs}); DELETE FROM temp.__sys_{name}");
            int n = columns.Split(',').Length;
            using var cmd = Conn.CreateCommand();
            cmd.CommandText = $"INSERT INTO temp.__sys_{name} VALUES ({string.Join(",", Enumerable.Range(0, n).Select(i => "@p" + i))})";
            foreach (var row in rows)
            {
                cmd.Parameters.Clear();
                for (int i = 0; i < n; i++) cmd.Parameters.AddWithValue("@p" + i, row[i] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        List<object[]> Objects()
        {
            var list = Rows("SELECT name, rowid, type FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%' AND substr(name, 1, 2) <> '__'")
                .Select(r => new object[] { r[0], r[1], (string)r[2] == "view" ? "V" : "U" }).ToList();
            if (Engine.TableExists(Conn, "__procs")) list.AddRange(Rows("SELECT name, 1000000 + rowid FROM __procs").Select(r => new object[] { r[0], r[1], "P" }));
            return list;
        }

        void BuildSystemTables(IEnumerable<string> names)
        {
            foreach (var name in names)
            {
                switch (name)
                {
                    case "sysdatabases":
                        Fill(name, "name nvarchar(128), dbid smallint, sid varbinary(85), mode smallint, status int, status2 int, crdate datetime, reserved datetime, category int, cmptlevel tinyint, filename nvarchar(260), version smallint",
                            E.Databases().Select(db => new object[] { db, (long)E.DbId(db), new byte[] { 1 }, 0L, E.IsOffline(db) ? 512L : 0L, 0L,
                                SqlType.DateText(System.IO.File.GetCreationTime(E.PathOf(db))), null, 0L, 120L, E.PathOf(db), 782L }));
                        break;
                    case "sys_databases":
                        Fill(name, "name nvarchar(128), database_id int, state_desc nvarchar(60), create_date datetime",
                            E.Databases().Select(db => new object[] { db, (long)E.DbId(db), E.IsOffline(db) ? "OFFLINE" : "ONLINE", SqlType.DateText(System.IO.File.GetCreationTime(E.PathOf(db))) }));
                        break;
                    case "sysprocesses":
                        // Blocked is always 0 here, and cmd is always SELECT for the calling
                        // session and AWAITING COMMAND for every other session, whatever each one
                        // is actually running, unlike SQL Server.
                        Fill(name, "spid smallint, kpid smallint, blocked smallint, dbid smallint, uid smallint, login_time datetime, last_batch datetime, status nvarchar(30), hostname nvarchar(128), program_name nvarchar(128), cmd nvarchar(16), loginame nvarchar(128), net_address nvarchar(12), net_library nvarchar(12)",
                            S.Server.Sessions().Select(s => new object[] { (long)s.Spid, 0L, 0L, (long)E.DbId(s.Database), 1L, SqlType.DateText(s.LoginTime), SqlType.DateText(DateTime.Now),
                                s == S ? "runnable" : "sleeping", s.HostName, s.ProgramName, s == S ? "SELECT" : "AWAITING COMMAND", s.Login, "", "TCP/IP" }));
                        break;
                    case "sys_dm_exec_connections":
                        Fill(name, "session_id int, connect_time datetime, net_transport nvarchar(40), encrypt_option nvarchar(40), client_net_address varchar(48), client_tcp_port int, local_net_address varchar(48), local_tcp_port int",
                            S.Server.Sessions().Select(s => new object[] { (long)s.Spid, SqlType.DateText(s.LoginTime), "TCP", "TRUE", s.ClientAddress, 0L, "127.0.0.1", (long)s.LocalPort }));
                        break;
                    case "sysobjects":
                        // crdate is always NULL and uid is always 1 here, while SQL Server gives
                        // each object's creation time and owner.
                        Fill(name, "name nvarchar(128), id int, xtype char(2), type char(2), uid smallint, crdate datetime",
                            Objects().Select(o => new object[] { o[0], o[1], o[2], o[2], 1L, null }));
                        break;
                    case "sys_objects":
                        Fill(name, "name nvarchar(128), object_id int, type char(2), type_desc nvarchar(60)",
                            Objects().Select(o => new object[] { o[0], o[1], o[2], (string)o[2] == "U" ? "USER_TABLE" : (string)o[2] == "V" ? "VIEW" : "SQL_STORED_PROCEDURE" }));
                        break;
                    case "sys_tables":
                        Fill(name, "name nvarchar(128), object_id int", Objects().Where(o => (string)o[2] == "U").Select(o => new object[] { o[0], o[1] }));
                        break;
                    case "syslogins":
                        {
                            using var m = E.Open("master");
                            var rows = new List<object[]>();
                            using (var cmd = m.CreateCommand())
                            {
                                cmd.CommandText = "SELECT name, sid, default_db, denied, windows FROM __logins";
                                using var r = cmd.ExecuteReader();
                                while (r.Read()) rows.Add(new object[] { r.GetValue(0), r.GetValue(1), r.GetValue(2), r.GetValue(3), r.GetValue(4) });
                            }
                            Fill(name, "name nvarchar(128), sid varbinary(85), dbname nvarchar(128), denylogin int, isntname int", rows);
                            break;
                        }
                    case "sysusers":
                        Fill(name, "name nvarchar(128), uid smallint",
                            Engine.TableExists(Conn, "__users") ? Rows("SELECT name, rowid + 4 FROM __users") : new List<object[]>());
                        break;
                    case "information_schema_tables":
                        Fill(name, "TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), TABLE_TYPE varchar(10)",
                            Objects().Where(o => (string)o[2] != "P").Select(o => new object[] { S.Database, "dbo", o[0], (string)o[2] == "U" ? "BASE TABLE" : "VIEW" }));
                        break;
                    case "information_schema_columns":
                        {
                            var rows = new List<object[]>();
                            foreach (var o in Objects().Where(o => (string)o[2] != "P"))
                                foreach (var c in Rows($"PRAGMA table_info(\"{o[0]}\")"))
                                {
                                    string decl = (c[2] as string ?? "").ToLowerInvariant();
                                    string baseName = decl.Split('(')[0].Trim();
                                    if (baseName == "integer" || baseName == "") baseName = "int";
                                    var m = System.Text.RegularExpressions.Regex.Match(decl, @"\((\d+)");
                                    object maxLen = null;
                                    if (m.Success && (baseName.Contains("char") || baseName.Contains("binary"))) maxLen = long.Parse(m.Groups[1].Value) > 8000 ? -1L : long.Parse(m.Groups[1].Value);
                                    rows.Add(new object[] { S.Database, "dbo", o[0], c[1], (long)c[0] + 1, c[4], Convert.ToInt64(c[3]) == 1 || Convert.ToInt64(c[5]) > 0 ? "NO" : "YES", baseName, maxLen });
                                }
                            Fill(name, "TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), COLUMN_NAME nvarchar(128), ORDINAL_POSITION int, COLUMN_DEFAULT nvarchar(4000), IS_NULLABLE varchar(3), DATA_TYPE nvarchar(128), CHARACTER_MAXIMUM_LENGTH int", rows);
                            break;
                        }
                    default:
                        throw new SqlError(208, $"Invalid object name '{name}'.");
                }
            }
        }

        // ---------------------------------------------------------------- DDL

        static readonly HashSet<string> ColumnAttrs = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "IDENTITY", "NOT", "NULL", "CONSTRAINT", "DEFAULT", "PRIMARY", "UNIQUE", "REFERENCES", "CHECK", "COLLATE", "ROWGUIDCOL",
            "FOREIGN", "CLUSTERED", "NONCLUSTERED", "SPARSE", "AS"
        };

        /// <summary>A T-SQL column definition as SQLite's; identity columns become INTEGER PRIMARY KEY AUTOINCREMENT.</summary>
        string ColumnDef(List<Token> item, out bool identity, out long seed)
        {
            identity = false; seed = 1;
            int i = 1;
            var type = new List<Token>();
            while (i < item.Count && !(item[i].Kind == Tk.Word && ColumnAttrs.Contains(item[i].Value)))
            {
                if (item[i].IsP("("))
                {
                    int c = Sql.Close(item, i);
                    type.Add(Token.P("("));
                    foreach (var x in item.GetRange(i + 1, c - i - 1)) type.Add(x.IsKw("max") ? new Token(Tk.Num, "1073741823") : x);
                    type.Add(Token.P(")"));
                    i = c + 1;
                    continue;
                }
                type.Add(Token.W(item[i].Value));
                i++;
            }
            var sb = new System.Text.StringBuilder();
            string typeText = Sql.Join(type);
            var st = SqlType.FromDeclared(typeText);
            sb.Append(item[0].Kind == Tk.Ident ? item[0].Text : "\"" + item[0].Value + "\"").Append(' ').Append(typeText);
            if (st != null && (st.Token == 0xE7 || st.Token == 0x24)) sb.Append(" COLLATE NOCASE");
            bool pk = false;
            while (i < item.Count)
            {
                var x = item[i];
                string k = x.Kind == Tk.Word ? x.Value.ToUpperInvariant() : "";
                if (k == "IDENTITY")
                {
                    identity = true; i++;
                    if (i < item.Count && item[i].IsP("("))
                    {
                        int c = Sql.Close(item, i);
                        var args = Sql.SplitCommas(item.GetRange(i + 1, c - i - 1));
                        // Only the seed is kept: the increment is ignored, so IDENTITY(1,10) still
                        // counts up by one here, as AUTOINCREMENT does.
                        if (args.Count > 0) seed = long.Parse(Sql.Join(args[0]).Replace(" ", ""));
                        i = c + 1;
                    }
                    continue;
                }
                if (k == "NOT" && W(item, i + 1) == "NULL") { sb.Append(" NOT NULL"); i += 2; continue; }
                if (k == "NOT" && W(item, i + 1) == "FOR") { i += 3; continue; } // NOT FOR REPLICATION
                if (k == "NULL" || k == "ROWGUIDCOL" || k == "CLUSTERED" || k == "NONCLUSTERED" || k == "SPARSE" || k == "ASC" || k == "DESC") { i++; continue; }
                if (k == "CONSTRAINT" || k == "COLLATE") { i += 2; continue; }
                if (k == "PRIMARY") { pk = true; sb.Append(" PRIMARY KEY"); i += 2; continue; }
                if (k == "UNIQUE") { sb.Append(" UNIQUE"); i++; continue; }
                // DEFAULT / REFERENCES / CHECK / AS (computed): up to the next attribute
                int j = i + 1;
                int d = 0;
                for (; j < item.Count; j++)
                {
                    if (item[j].IsP("(")) d++;
                    else if (item[j].IsP(")")) d--;
                    else if (d == 0 && item[j].Kind == Tk.Word && ColumnAttrs.Contains(item[j].Value) && !(k == "REFERENCES" && item[j].IsKw("NOT"))) break;
                }
                var part = item.GetRange(i + 1, j - i - 1);
                string text = Sql.Translate(part.Where(p => !p.IsKw("CLUSTERED") && !p.IsKw("NONCLUSTERED")).ToList(), new Translation());
                if (k == "DEFAULT") sb.Append(" DEFAULT (").Append(text).Append(')');
                else if (k == "REFERENCES") sb.Append(" REFERENCES ").Append(text);
                else if (k == "CHECK") sb.Append(" CHECK ").Append(text);
                else if (k == "AS") sb.Append(" GENERATED ALWAYS AS (").Append(text).Append(") VIRTUAL");
                i = j;
            }
            // An identity column always becomes the table's INTEGER primary key. Its declared
            // type, NOT NULL and other attributes are dropped, unlike SQL Server, where an
            // identity column need not be the key.
            if (identity) return (item[0].Kind == Tk.Ident ? item[0].Text : "\"" + item[0].Value + "\"") + " INTEGER PRIMARY KEY AUTOINCREMENT";
            return sb.ToString();
        }

        void CreateTable(List<Token> t, Ctx ctx)
        {
            int i = 2;
            string table = Name(t, ref i);
            int open = i, close = Sql.Close(t, open);
            var items = Sql.SplitCommas(t.GetRange(open + 1, close - open - 1));
            var defs = new List<string>();
            var after = new List<string>();
            string identityCol = null;
            long seed = 1;
            foreach (var item in items.Where(it => !(it[0].IsKw("CONSTRAINT") || it[0].IsKw("PRIMARY") || it[0].IsKw("UNIQUE") || it[0].IsKw("FOREIGN") || it[0].IsKw("CHECK"))))
            {
                defs.Add(ColumnDef(item, out bool id, out long sd));
                if (id) { identityCol = item[0].Value; seed = sd; }
            }
            foreach (var item in items.Where(it => it[0].IsKw("CONSTRAINT") || it[0].IsKw("PRIMARY") || it[0].IsKw("UNIQUE") || it[0].IsKw("FOREIGN") || it[0].IsKw("CHECK")))
            {
                string cname = null;
                int j = 0;
                if (item[0].IsKw("CONSTRAINT")) { cname = item[1].Value; j = 2; }
                string kind = W(item, j);
                int po = item.FindIndex(j, x => x.IsP("("));
                int pc = po < 0 ? -1 : Sql.Close(item, po);
                var cols = po < 0 ? new List<Token>() : item.GetRange(po + 1, pc - po - 1);
                string colText = Sql.Join(cols.Where(x => !x.IsKw("ASC") && !x.IsKw("DESC")));
                switch (kind)
                {
                    case "PRIMARY":
                        if (identityCol != null && cols.Count(x => x.IsName && !x.IsKw("ASC") && !x.IsKw("DESC")) == 1 && cols[0].Value.Equals(identityCol, StringComparison.OrdinalIgnoreCase)) break;
                        defs.Add("PRIMARY KEY (" + colText + ")");
                        break;
                    case "UNIQUE":
                        if (cname != null) after.Add($"CREATE UNIQUE INDEX \"{cname}\" ON \"{table}\" ({colText})");
                        else defs.Add("UNIQUE (" + colText + ")");
                        break;
                    case "FOREIGN":
                    case "CHECK":
                        defs.Add(Sql.Translate(item.Skip(j).Where(x => !x.IsKw("CLUSTERED") && !x.IsKw("NONCLUSTERED")).ToList(), new Translation()).Replace("NOT FOR REPLICATION", ""));
                        break;
                }
            }
            string temp = table.StartsWith("#") ? "TEMP " : "";
            Engine.Exec(Conn, $"CREATE {temp}TABLE \"{table}\" ({string.Join(", ", defs)})");
            foreach (var a in after) Engine.Exec(Conn, a);
            if (identityCol != null && seed != 1)
                Engine.Exec(Conn, "INSERT INTO sqlite_sequence(name, seq) VALUES (@n, @s)", ("@n", table), ("@s", seed - 1));
            Done(ctx, 0xC6, 0, false);
        }

        void CreateView(List<Token> t, Ctx ctx)
        {
            int i = 2;
            string view = Name(t, ref i);
            int asAt = i, d = 0;
            for (; asAt < t.Count; asAt++)
            {
                if (t[asAt].IsP("(")) d++;
                else if (t[asAt].IsP(")")) d--;
                else if (d == 0 && t[asAt].IsKw("AS")) break;
            }
            var body = t.Skip(asAt + 1).ToList();
            while (body.Count > 0 && body[body.Count - 1].IsP(";")) body.RemoveAt(body.Count - 1);
            var tr = NewTranslation();
            Engine.Exec(Conn, $"CREATE VIEW \"{view}\" AS {Sql.Translate(body, tr)}");
            Done(ctx, 0xC6, 0, false);
        }

        void CreateIndex(List<Token> t)
        {
            bool unique = t.TakeWhile(x => !x.IsKw("INDEX")).Any(x => x.IsKw("UNIQUE"));
            int i = t.FindIndex(x => x.IsKw("INDEX")) + 1;
            string name = t[i].Value;
            i = t.FindIndex(i, x => x.IsKw("ON")) + 1;
            string table = Name(t, ref i);
            int close = Sql.Close(t, i);
            // Only the parenthesized column list is used. INCLUDE columns, a WHERE filter and WITH
            // options after it are dropped, so a filtered unique index is enforced over all rows
            // here.
            string cols = Sql.Join(t.GetRange(i + 1, close - i - 1));
            Engine.Exec(Conn, $"CREATE {(unique ? "UNIQUE " : "")}INDEX \"{name}\" ON \"{table}\" ({cols})");
        }

        void AlterTable(List<Token> t, Ctx ctx)
        {
            int i = 2;
            string table = Name(t, ref i);
            if (W(t, i) == "WITH") i += 2; // WITH CHECK / NOCHECK
            string verb = W(t, i);
            if (verb == "ADD")
            {
                foreach (var item in Sql.SplitCommas(t.Skip(i + 1).ToList()))
                {
                    if (item[0].IsKw("CONSTRAINT") && W(item, 2) == "UNIQUE")
                    {
                        int po = item.FindIndex(x => x.IsP("("));
                        Engine.Exec(Conn, $"CREATE UNIQUE INDEX \"{item[1].Value}\" ON \"{table}\" ({Sql.Join(item.GetRange(po + 1, Sql.Close(item, po) - po - 1))})");
                        continue;
                    }
                    int df = item.FindIndex(x => x.IsKw("DEFAULT"));
                    if (df >= 0 && item.Count > 2 && item[item.Count - 2].IsKw("FOR"))
                    {
                        SetDefault(table, item[item.Count - 1].Value, item.GetRange(df + 1, item.Count - df - 3));
                        continue;
                    }
                    if (item[0].IsKw("CONSTRAINT") || item[0].IsKw("PRIMARY") || item[0].IsKw("FOREIGN") || item[0].IsKw("CHECK") || item[0].IsKw("UNIQUE")) continue; // after-the-fact keys and defaults: SQLite can't add them; ignored
                    var def = item[0].IsKw("COLUMN") ? item.Skip(1).ToList() : item;
                    Engine.Exec(Conn, $"ALTER TABLE \"{table}\" ADD COLUMN {ColumnDef(def, out _, out _)}");
                }
            }
            else if (verb == "DROP" && W(t, i + 1) == "COLUMN")
                foreach (var c in Sql.SplitCommas(t.Skip(i + 2).ToList())) Engine.Exec(Conn, $"ALTER TABLE \"{table}\" DROP COLUMN \"{c[0].Value}\"");
            // ALTER COLUMN, CHECK/NOCHECK CONSTRAINT, DROP CONSTRAINT: SQLite keeps its columns loosely typed; ignored
        }

        /// <summary>
        /// ALTER TABLE ... ADD DEFAULT (expr) FOR col: SQLite can't alter a column, but a default lives only in the
        /// table's definition, which SQLite lets be rewritten in place for exactly this.
        /// </summary>
        void SetDefault(string table, string column, List<Token> expr)
        {
            var sql = Engine.Scalar(Conn, "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @n COLLATE NOCASE", ("@n", table)) as string;
            if (sql == null) throw new SqlError(4902, $"Cannot find the object \"{table}\" because it does not exist or you do not have permissions.", 16, 1);
            var t = Sql.Tokenize(sql);
            int open = t.FindIndex(x => x.IsP("(")), close = Sql.Close(t, open), d = 0, at = -1;
            for (int i = open + 1; i < close; i++)
            {
                if (t[i].IsP("(")) d++;
                else if (t[i].IsP(")")) d--;
                else if (d == 0 && (t[i - 1].IsP("(") && i - 1 == open || t[i - 1].IsP(",")) && t[i].IsName && t[i].Value.Equals(column, StringComparison.OrdinalIgnoreCase)) at = i;
                else if (d == 0 && at >= 0 && t[i].IsP(",")) { close = i; break; }
            }
            if (at < 0) throw new SqlError(1752, $"Column '{column}' in table '{table}' is invalid for creating a default constraint.", 16, 0);
            var def = new List<Token> { Token.W("DEFAULT"), Token.P("(") };
            def.AddRange(Sql.Tokenize(Sql.Translate(expr, new Translation())));
            def.Add(Token.P(")"));
            t.InsertRange(close, def);
            long version = Convert.ToInt64(Engine.Scalar(Conn, "PRAGMA schema_version"));
            Engine.Exec(Conn, "PRAGMA writable_schema = ON");
            try
            {
                Engine.Exec(Conn, "UPDATE sqlite_master SET sql = @s WHERE type = 'table' AND name = @n COLLATE NOCASE", ("@s", Sql.Join(t)), ("@n", table));
                Engine.Exec(Conn, $"PRAGMA schema_version = {version + 1}");
            }
            finally { Engine.Exec(Conn, "PRAGMA writable_schema = OFF"); }
        }

        // ---------------------------------------------------------------- procedures

        void StoreProc(List<Token> t, bool alter)
        {
            int i = 2;
            string name = Name(t, ref i);
            Engine.Exec(Conn, "CREATE TABLE IF NOT EXISTS __procs(name TEXT PRIMARY KEY COLLATE NOCASE, text TEXT)");
            bool exists = Convert.ToInt64(Engine.Scalar(Conn, "SELECT count(*) FROM __procs WHERE name = @n", ("@n", name))) > 0;
            if (exists && !alter) throw new SqlError(2714, $"There is already an object named '{name}' in the database.", 16, 3);
            if (!exists && alter) throw new SqlError(208, $"Invalid object name '{name}'.", 16, 1);
            Engine.Exec(Conn, "INSERT OR REPLACE INTO __procs(name, text) VALUES (@n, @t)", ("@n", name), ("@t", Sql.Join(t)));
        }

        void ExecProc(List<Token> t, int i, Ctx ctx)
        {
            string retVar = null;
            if (i + 1 < t.Count && t[i].Kind == Tk.Var && t[i + 1].IsP("=")) { retVar = t[i].Value; i += 2; }
            if (i < t.Count && t[i].IsP("("))
            {
                // EXEC ('dynamic sql')
                var sql = Convert.ToString(EvalScalar(t.GetRange(i + 1, Sql.Close(t, i) - i - 1), ctx));
                RunText(sql, new Ctx { Vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), W = ctx.W, InProc = ctx.InProc });
                return;
            }
            string name = t[i].Kind == Tk.Var ? Convert.ToString(ctx.Vars.TryGetValue(t[i++].Value, out var pn) ? pn : "") : Name(t, ref i);
            var args = new List<(string, object)>();
            foreach (var a in Sql.SplitCommas(t.Skip(i).ToList()))
            {
                // OUTPUT and OUT are removed, and nothing is copied back afterwards, so the
                // caller's variable is never updated by the procedure, unlike SQL Server.
                var expr = a.Where(x => !x.IsKw("OUTPUT") && !x.IsKw("OUT")).ToList();
                string pname = null;
                if (expr.Count > 2 && expr[0].Kind == Tk.Var && expr[1].IsP("=")) { pname = expr[0].Value; expr = expr.Skip(2).ToList(); }
                if (expr.Count == 1 && expr[0].IsKw("DEFAULT")) continue;
                object v = expr.Count == 1 && expr[0].Kind == Tk.Word && !expr[0].IsKw("NULL") ? expr[0].Value : EvalScalar(expr, ctx);
                args.Add((pname, v));
            }
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // As in RunRpc, the parameter definition string in the second argument is not
                // read, so the values are not converted to their declared types.
                foreach (var (n, v) in args.Skip(2)) if (n != null) vars[n] = v;
                RunText(args.Count > 0 ? Convert.ToString(args[0].Item2) : "", new Ctx { Vars = vars, W = ctx.W, InProc = true });
            }
            else CallProc(name, args, ctx);
            // The return variable always gets 0 here, whatever the procedure returned, whereas SQL
            // Server stores the procedure's RETURN value.
            if (retVar != null) ctx.Vars[retVar] = 0L;
        }

        /// <summary>A value as SQLite stores it for a declared T-SQL type (parameters and variables).</summary>
        static object Coerce(object v, string type)
        {
            var st = SqlType.FromDeclared(type);
            if (st == null || v == null || v is DBNull) return v ?? DBNull.Value;
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                switch (st.Token)
                {
                    case 0x26: return v is string s ? long.Parse(s.Trim(), inv) : Convert.ToInt64(v, inv);
                    case 0x68: return v is string b ? (b.Trim() == "1" || b.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) ? 1L : 0L) : Convert.ToInt64(v, inv) != 0 ? 1L : 0L;
                    case 0x6D: case 0x6E: case 0x6A: return Convert.ToDouble(v, inv);
                    case 0x6F: return SqlType.ToDateTime(v) is DateTime d ? SqlType.DateText(d) : throw new SqlError(241, "Conversion failed when converting date and/or time from character string.", 16, 1);
                    case 0x24: return Guid.TryParse(Convert.ToString(v, inv), out var g) ? g.ToString().ToUpperInvariant() : throw new SqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.", 16, 2);
                    case 0xE7: return v is byte[] ? v : Convert.ToString(v, inv);
                }
            }
            catch (FormatException) { throw new SqlError(8114, $"Error converting data type to {type}.", 16, 5); }
            return v;
        }

        static string Text(object v) => v == null || v is DBNull ? null : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);

        void CallProc(string name, List<(string name, object value)> args, Ctx ctx)
        {
            name = name.Split('.').Last().Trim('[', ']');
            object Arg(int pos, string pname) =>
                args.FirstOrDefault(a => pname.Equals(a.name, StringComparison.OrdinalIgnoreCase)).value ??
                (pos < args.Count && args[pos].name == null ? args[pos].value : null);
            switch (name.ToLowerInvariant())
            {
                case "sp_dboption":
                    {
                        string db = Text(Arg(0, "@dbname")), opt = Text(Arg(1, "@optname")) ?? "", val = Text(Arg(2, "@optvalue")) ?? "";
                        if (opt.Trim().Equals("offline", StringComparison.OrdinalIgnoreCase))
                            E.SetOffline(db, val.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || val.Equals("ON", StringComparison.OrdinalIgnoreCase), S);
                        else if (E.FindDatabase(db) == null) throw new SqlError(15010, $"The database '{db}' does not exist. Use sp_helpdb to show available databases.");
                        return; // other options: accepted and ignored
                    }
                case "sp_detach_db": E.Detach(Text(Arg(0, "@dbname"))); return;
                // Only @filename1 is passed on: any further files given to sp_attach_db are
                // ignored, while SQL Server attaches every listed file.
                case "sp_attach_db": E.Attach(Text(Arg(0, "@dbname")), Text(Arg(1, "@filename1"))); return;
                case "sp_addlogin":
                    AddLogin(Text(Arg(0, "@loginame")), Text(Arg(1, "@passwd")), Text(Arg(2, "@defdb")) ?? "master", false);
                    return;
                case "sp_grantlogin":
                    {
                        string login = Text(Arg(0, "@loginame"));
                        using var m = E.Open("master");
                        Engine.Exec(m, "INSERT OR IGNORE INTO __logins(name, sid, default_db, windows) VALUES (@n, @s, 'master', 1)", ("@n", login), ("@s", Guid.NewGuid().ToByteArray()));
                        Engine.Exec(m, "UPDATE __logins SET denied = 0 WHERE name = @n", ("@n", login));
                        return;
                    }
                case "sp_denylogin":
                    {
                        string login = Text(Arg(0, "@loginame"));
                        using var m = E.Open("master");
                        Engine.Exec(m, "INSERT OR IGNORE INTO __logins(name, sid, default_db, windows) VALUES (@n, @s, 'master', 1)", ("@n", login), ("@s", Guid.NewGuid().ToByteArray()));
                        Engine.Exec(m, "UPDATE __logins SET denied = 1 WHERE name = @n", ("@n", login));
                        return;
                    }
                case "sp_droplogin": DropLogin(Text(Arg(0, "@loginame"))); return;
                case "sp_password":
                    {
                        string login = Text(Arg(2, "@loginame")) ?? S.Login;
                        using var m = E.Open("master");
                        using var cmd = m.CreateCommand();
                        cmd.CommandText = "UPDATE __logins SET password = @p WHERE name = @n";
                        cmd.Parameters.AddWithValue("@p", (object)Text(Arg(1, "@new")) ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@n", login);
                        if (cmd.ExecuteNonQuery() == 0) throw new SqlError(15151, $"Cannot alter the login '{login}', because it does not exist or you do not have permission.", 16, 1);
                        return;
                    }
                case "sp_addsrvrolemember":
                    {
                        string login = Text(Arg(0, "@loginame")), role = Text(Arg(1, "@rolename"));
                        using var m = E.Open("master");
                        if (Engine.Scalar(m, "SELECT name FROM __logins WHERE name = @n", ("@n", login)) == null)
                            throw new SqlError(15007, $"'{login}' is not a valid login or you do not have permission.", 16, 1);
                        // The role name is not checked, unlike SQL Server, which rejects a name
                        // that is not a fixed server role.
                        Engine.Exec(m, "INSERT OR IGNORE INTO __srvrolemembers(login, role) VALUES (@l, @r)", ("@l", login), ("@r", role));
                        return;
                    }
                case "sp_addrolemember":
                    {
                        string role = Text(Arg(0, "@rolename")), member = Text(Arg(1, "@membername"));
                        if (!Engine.TableExists(Conn, "__users") || Engine.Scalar(Conn, "SELECT name FROM __users WHERE name = @n", ("@n", member)) == null)
                            throw new SqlError(15410, $"User or role '{member}' does not exist in this database.", 11, 1);
                        Engine.Exec(Conn, "CREATE TABLE IF NOT EXISTS __rolemembers(role TEXT COLLATE NOCASE, member TEXT COLLATE NOCASE, PRIMARY KEY(role, member))");
                        // The role is not checked to exist, unlike SQL Server, where
                        // sp_addrolemember fails for an unknown role.
                        Engine.Exec(Conn, "INSERT OR IGNORE INTO __rolemembers(role, member) VALUES (@r, @m)", ("@r", role), ("@m", member));
                        return;
                    }
                case "sp_delete_backuphistory":
                    {
                        var oldest = SqlType.ToDateTime(Arg(0, "@oldest_date"));
                        if (oldest == null) throw new SqlError(201, "Procedure or function 'sp_delete_backuphistory' expects parameter '@oldest_date', which was not supplied.", 16, 4);
                        using var m = E.Open("msdb");
                        // Only backupset rows are removed, whereas SQL Server's
                        // sp_delete_backuphistory also clears the related backup file, media and
                        // restore history rows.
                        Engine.Exec(m, "DELETE FROM backupset WHERE backup_finish_date < @d", ("@d", SqlType.DateText(oldest.Value)));
                        return;
                    }
            }
            // a stored procedure of this database: its batch runs with its parameters
            string text = Engine.TableExists(Conn, "__procs") ? Engine.Scalar(Conn, "SELECT text FROM __procs WHERE name = @n", ("@n", name)) as string : null;
            if (text == null) throw new SqlError(2812, $"Could not find stored procedure '{name}'.", 16, 62);
            var t = Sql.Tokenize(text);
            int i = 2;
            Name(t, ref i);
            int asAt = i, d = 0;
            for (; asAt < t.Count; asAt++)
            {
                if (t[asAt].IsP("(")) d++;
                else if (t[asAt].IsP(")")) d--;
                else if (d == 0 && t[asAt].IsKw("AS")) break;
            }
            var header = t.GetRange(i, asAt - i);
            if (header.Count > 0 && header[0].IsP("(")) header = header.GetRange(1, Sql.Close(header, 0) - 1);
            int w = header.FindIndex(x => x.IsKw("WITH"));
            if (w >= 0) header = header.GetRange(0, w);
            var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var pctx = new Ctx { Vars = vars, W = ctx.W, InProc = true };
            int pos = 0;
            foreach (var p in Sql.SplitCommas(header))
            {
                string pname = p[0].Value;
                var given = args.FirstOrDefault(a => pname.Equals(a.name, StringComparison.OrdinalIgnoreCase));
                int eq = p.FindIndex(x => x.IsP("="));
                int typeEnd = eq > 0 ? eq : p.Count;
                string ptype = Sql.Join(p.GetRange(1, typeEnd - 1).Where(x => !x.IsKw("AS") && !x.IsKw("OUTPUT") && !x.IsKw("OUT") && !x.IsKw("READONLY")));
                if (given.name != null) vars[pname] = Coerce(given.value, ptype);
                else if (pos < args.Count && args[pos].name == null) vars[pname] = Coerce(args[pos].value, ptype);
                else if (eq > 0) vars[pname] = EvalScalar(p.Skip(eq + 1).Where(x => !x.IsKw("OUTPUT") && !x.IsKw("OUT") && !x.IsKw("READONLY")).ToList(), pctx);
                else throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{pname}', which was not supplied.", 16, 4);
                pos++;
            }
            bool noCount = S.NoCount;
            try { foreach (var st in Sql.Parse(t.Skip(asAt + 1).ToList())) { if (pctx.Returned) break; Exec(st, pctx); } }
            finally { S.NoCount = noCount; }
        }

        // ---------------------------------------------------------------- logins and users (recorded)

        void AddLogin(string login, string password, string defdb, bool windows)
        {
            using var m = E.Open("master");
            if (Engine.Scalar(m, "SELECT name FROM __logins WHERE name = @n", ("@n", login)) != null)
                throw new SqlError(15025, $"The server principal '{login}' already exists.", 16, 1);
            // Windows logins get a random 16-byte sid too, not the account's Windows SID as in SQL
            // Server.
            Engine.Exec(m, "INSERT INTO __logins(name, password, sid, default_db, windows) VALUES (@n, @p, @s, @d, @w)",
                ("@n", login), ("@p", password), ("@s", Guid.NewGuid().ToByteArray()), ("@d", defdb), ("@w", windows ? 1 : 0));
        }

        void CreateLogin(List<Token> t)
        {
            string login = t[2].Value;
            int p = t.FindIndex(x => x.IsKw("PASSWORD"));
            // The default database is always master here: a DEFAULT_DATABASE option in CREATE
            // LOGIN is not read, unlike SQL Server.
            AddLogin(login, p > 0 && p + 2 < t.Count ? t[p + 2].Value : null, "master", t.Any(x => x.IsKw("WINDOWS")));
        }

        void AlterLogin(List<Token> t)
        {
            string login = t[2].Value;
            using var m = E.Open("master");
            if (Engine.Scalar(m, "SELECT name FROM __logins WHERE name = @n", ("@n", login)) == null)
                throw new SqlError(15151, $"Cannot alter the login '{login}', because it does not exist or you do not have permission.", 16, 1);
            int p = t.FindIndex(x => x.IsKw("PASSWORD"));
            if (p > 0 && p + 2 < t.Count) Engine.Exec(m, "UPDATE __logins SET password = @p WHERE name = @n", ("@p", t[p + 2].Value), ("@n", login));
            // CHECK_POLICY / CHECK_EXPIRATION and the like: accepted and ignored
        }

        void DropLogin(string login)
        {
            using var m = E.Open("master");
            if (Convert.ToInt64(Engine.Scalar(m, "SELECT count(*) FROM __logins WHERE name = @n", ("@n", login))) == 0)
                throw new SqlError(15151, $"Cannot drop the login '{login}', because it does not exist or you do not have permission.", 16, 1);
            Engine.Exec(m, "DELETE FROM __logins WHERE name = @n", ("@n", login));
            Engine.Exec(m, "DELETE FROM __srvrolemembers WHERE login = @n", ("@n", login));
        }

        void CreateUser(List<Token> t)
        {
            string user = t[2].Value;
            int l = t.FindIndex(x => x.IsKw("LOGIN"));
            string login = l > 0 && l + 1 < t.Count ? t[l + 1].Value : user;
            using (var m = E.Open("master"))
                if (Engine.Scalar(m, "SELECT name FROM __logins WHERE name = @n", ("@n", login)) == null)
                    throw new SqlError(15007, $"'{login}' is not a valid login or you do not have permission.", 16, 1);
            Engine.Exec(Conn, "CREATE TABLE IF NOT EXISTS __users(name TEXT PRIMARY KEY COLLATE NOCASE, login TEXT)");
            if (Engine.Scalar(Conn, "SELECT name FROM __users WHERE name = @n", ("@n", user)) != null)
                throw new SqlError(15023, $"User, group, or role '{user}' already exists in the current database.", 16, 1);
            Engine.Exec(Conn, "INSERT INTO __users(name, login) VALUES (@n, @l)", ("@n", user), ("@l", login));
        }

        void DropUser(string user)
        {
            if (!Engine.TableExists(Conn, "__users") || Engine.Scalar(Conn, "SELECT name FROM __users WHERE name = @n", ("@n", user)) == null)
                throw new SqlError(15151, $"Cannot drop the user '{user}', because it does not exist or you do not have permission.", 16, 1);
            Engine.Exec(Conn, "DELETE FROM __users WHERE name = @n", ("@n", user));
            if (Engine.TableExists(Conn, "__rolemembers")) Engine.Exec(Conn, "DELETE FROM __rolemembers WHERE member = @n", ("@n", user));
        }

        // ---------------------------------------------------------------- server jobs

        string Operand(List<Token> t, int i, Ctx ctx) =>
            t[i].Kind == Tk.Var ? Text(ctx.Vars.TryGetValue(t[i].Value, out var v) ? v : throw new SqlError(137, $"Must declare the scalar variable \"{t[i].Value}\".", 15, 2)) : t[i].Value;

        void Backup(List<Token> t, Ctx ctx)
        {
            if (W(t, 1) != "DATABASE") return; // BACKUP LOG: accepted and ignored
            string db = Operand(t, 2, ctx);
            int disk = t.FindIndex(x => x.IsKw("DISK"));
            if (disk < 0) throw new SqlError(3206, "No entry in sysdevices for backup device. Update sysdevices and rerun statement.");
            // WITH INIT, MEDIAPASSWORD=...: the file is always overwritten; a media password is not kept
            E.Backup(db, Operand(t, disk + 2, ctx));
            // The 3014 text carries no page count or timing, and no per-file "Processed N pages"
            // messages come before it, unlike SQL Server's BACKUP output.
            ctx.W.Message(false, 3014, 1, 0, $"BACKUP DATABASE successfully processed.", S.Server.ServerName, "", 1);
        }

        void Restore(List<Token> t, Ctx ctx)
        {
            string what = W(t, 1);
            int disk = t.FindIndex(x => x.IsKw("DISK"));
            string file = disk > 0 ? Operand(t, disk + 2, ctx) : null;
            if (what == "VERIFYONLY")
            {
                // VERIFYONLY checks only that the file exists and never reads its contents, unlike
                // SQL Server, which checks that the backup set is complete and readable.
                if (file == null || !System.IO.File.Exists(file)) throw new SqlError(3201, $"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).");
                return;
            }
            if (what != "DATABASE") throw new SqlError(50000, $"RESTORE {what} is not supported by the SQL Server stand-in.");
            string db = Operand(t, 2, ctx);
            int with = t.FindIndex(x => x.IsKw("WITH"));
            bool replace = with > 0 && t.Skip(with).Any(x => x.IsKw("REPLACE"));
            // MOVE 'logical' TO 'file': the database stays one SQLite file in the data folder; MEDIAPASSWORD is not checked
            if (string.Equals(db, S.Database, StringComparison.OrdinalIgnoreCase))
                throw new SqlError(3102, $"RESTORE cannot process database '{db}' because it is in use by this session. It is recommended that the master database be used when performing this operation.", 16, 1);
            E.Restore(db, file, replace, S);
            ctx.W.Message(false, 3014, 1, 0, $"RESTORE DATABASE successfully processed.", S.Server.ServerName, "", 1);
        }

        void Kill(List<Token> t, Ctx ctx)
        {
            int spid = Convert.ToInt32(Operand(t, 1, ctx));
            if (spid == S.Spid) throw new SqlError(6104, "Cannot use KILL to kill your own process.", 16, 1);
            var target = S.Server.FindSession(spid);
            if (target == null) throw new SqlError(6106, $"Process ID {spid} is not an active process ID.", 16, 2);
            target.Kill();
            S.Server.WaitGone(spid);
        }
    }
}
