// Stand-in for SQL Server: the databases (one SQLite file each in the data folder) and the server-wide jobs
// on them: create, drop, backup, restore, detach, attach, offline/online, logins.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>An error to send as an ERROR token, with SQL Server's message number.</summary>
    class SqlError : Exception
    {
        public int Number; public byte Class, State;
        public SqlError(int number, string message, byte cls = 16, byte state = 1) : base(message) { Number = number; Class = cls; State = state; }
    }

    class Engine
    {
        public readonly string DataDir;
        public Server Server;
        public readonly object Lock = new object();
        /// <summary>
        /// Database ids are kept only in this dictionary. It is filled at start in Databases()
        /// order and again on create, restore and attach, so a user database's id can change
        /// between runs. SQL Server, by contrast, keeps database_id with the database.
        /// </summary>
        readonly Dictionary<string, int> _dbids = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        static readonly string[] SystemDbs = { "master", "tempdb", "model", "msdb" };

        public Engine(string dataDir)
        {
            DataDir = dataDir;
            Directory.CreateDirectory(dataDir);
            foreach (var db in SystemDbs) if (FindDatabase(db) == null) CreateDatabase(db);
            using (var c = Open("master"))
                Exec(c, "CREATE TABLE IF NOT EXISTS __logins(name TEXT PRIMARY KEY COLLATE NOCASE, password TEXT, sid BLOB, denied INTEGER DEFAULT 0, default_db TEXT, windows INTEGER DEFAULT 0);" +
                        "CREATE TABLE IF NOT EXISTS __srvrolemembers(login TEXT COLLATE NOCASE, role TEXT COLLATE NOCASE, PRIMARY KEY(login, role));" +
                        "INSERT OR IGNORE INTO __logins(name, sid, default_db) VALUES ('sa', X'01', 'master')");
            using (var c = Open("msdb"))
                Exec(c, "CREATE TABLE IF NOT EXISTS backupset(backup_set_id INTEGER PRIMARY KEY AUTOINCREMENT, database_name nvarchar(128), backup_start_date datetime, backup_finish_date datetime, physical_device_name nvarchar(260), type char(1))");
            lock (Lock) foreach (var db in Databases()) DbId(db);
        }

        public string PathOf(string db) => Path.Combine(DataDir, db + ".db");

        public List<string> Databases() =>
            Directory.GetFiles(DataDir, "*.db").Select(Path.GetFileNameWithoutExtension).OrderBy(n => Array.IndexOf(SystemDbs, n.ToLowerInvariant()) is int k && k >= 0 ? k : 99).ThenBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();

        /// <summary>The database's name as stored, found without regard to case; null when there is none.</summary>
        public string FindDatabase(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) return null;
            return Directory.GetFiles(DataDir, "*.db").Select(Path.GetFileNameWithoutExtension).FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
        }

        public int DbId(string name)
        {
            lock (Lock)
            {
                if (name == null) return 0;
                if (!_dbids.TryGetValue(name, out int id))
                {
                    int k = Array.IndexOf(SystemDbs, name.ToLowerInvariant());
                    id = k == 0 ? 1 : k == 1 ? 2 : k == 2 ? 3 : k == 3 ? 4 : Math.Max(4, _dbids.Values.DefaultIfEmpty(0).Max()) + 1;
                    _dbids[name] = id;
                }
                return id;
            }
        }

        public string DbName(long id)
        {
            lock (Lock) return _dbids.FirstOrDefault(kv => kv.Value == id && FindDatabase(kv.Key) != null).Key;
        }

        string OfflineMark(string db) => Path.Combine(DataDir, db + ".offline");
        public bool IsOffline(string db) => File.Exists(OfflineMark(db));

        public SqliteConnection Open(string db)
        {
            var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = PathOf(db), Pooling = false, DefaultTimeout = 30 }.ToString());
            c.Open();
            Functions.Register(c, this);
            return c;
        }

        public static void Exec(SqliteConnection c, string sql, params (string, object)[] ps)
        {
            using var cmd = c.CreateCommand();
            cmd.CommandText = sql;
            foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        public static object Scalar(SqliteConnection c, string sql, params (string, object)[] ps)
        {
            using var cmd = c.CreateCommand();
            cmd.CommandText = sql;
            foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
            return cmd.ExecuteScalar();
        }

        public static bool TableExists(SqliteConnection c, string name) =>
            Convert.ToInt64(Scalar(c, "SELECT count(*) FROM sqlite_master WHERE name = @n COLLATE NOCASE", ("@n", name))) > 0;

        List<Session> UsersOf(string db, Session except) =>
            Server.Sessions().Where(s => s != except && string.Equals(s.Database, db, StringComparison.OrdinalIgnoreCase)).ToList();

        public void CreateDatabase(string name)
        {
            lock (Lock)
            {
                if (FindDatabase(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
                if (string.IsNullOrWhiteSpace(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new SqlError(102, $"Incorrect syntax near '{name}'.", 15);
                using (var c = Open(name)) Exec(c, "PRAGMA user_version = 1");
                File.Delete(OfflineMark(name));
                DbId(name);
            }
        }

        public void DropDatabase(string name, Session by)
        {
            lock (Lock)
            {
                string db = FindDatabase(name);
                if (db == null) throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.");
                if (Array.IndexOf(SystemDbs, db.ToLowerInvariant()) >= 0) throw new SqlError(3708, $"Cannot drop the database '{db}' because it is a system database.");
                if (UsersOf(db, null).Count > 0) throw new SqlError(3702, $"Cannot drop database \"{db}\" because it is currently in use.");
                File.Delete(PathOf(db));
                File.Delete(OfflineMark(db));
            }
        }

        public void SetOffline(string name, bool offline, Session by)
        {
            lock (Lock)
            {
                string db = FindDatabase(name);
                if (db == null) throw new SqlError(15010, $"The database '{name}' does not exist. Use sp_helpdb to show available databases.");
                if (offline)
                {
                    if (UsersOf(db, null).Count > 0) throw new SqlError(5061, $"ALTER DATABASE failed because a lock could not be placed on database '{db}'. Try again later.");
                    File.WriteAllText(OfflineMark(db), "offline");
                }
                else File.Delete(OfflineMark(db));
            }
        }

        /// <summary>BACKUP DATABASE: a consistent copy of the SQLite file at the given path.</summary>
        public void Backup(string name, string file)
        {
            // Unlike SQL Server's BACKUP, no engine lock is taken, and the result is a SQLite
            // database file rather than a SQL Server backup set, so only Restore here can read it
            // back.
            string db = FindDatabase(name);
            if (db == null) throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
            if (IsOffline(db)) throw new SqlError(942, $"Database '{db}' cannot be opened because it is offline.", 14, 4);
            string full = Path.GetFullPath(file);
            if (!Directory.Exists(Path.GetDirectoryName(full)))
                throw new SqlError(3201, $"Cannot open backup device '{file}'. Operating system error 3(The system cannot find the path specified.).");
            var start = DateTime.Now;
            string tmp = full + ".tmp" + Guid.NewGuid().ToString("N");
            using (var c = Open(db)) Exec(c, "VACUUM INTO @f", ("@f", tmp));
            File.Move(tmp, full, true);
            using (var m = Open("msdb"))
                Exec(m, "INSERT INTO backupset(database_name, backup_start_date, backup_finish_date, physical_device_name, type) VALUES (@d, @s, @e, @f, 'D')",
                    ("@d", db), ("@s", SqlType.DateText(start)), ("@e", SqlType.DateText(DateTime.Now)), ("@f", file));
        }

        /// <summary>RESTORE DATABASE: the backup file copied in as the database's file.</summary>
        public void Restore(string name, string file, bool replace, Session by)
        {
            lock (Lock)
            {
                if (!File.Exists(file))
                    throw new SqlError(3201, $"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).");
                var head = new byte[16];
                using (var f = File.OpenRead(file)) f.Read(head, 0, 16);
                // Only files that start with the SQLite header are accepted, so a backup written
                // by SQL Server itself is refused with 3241 here, while SQL Server would restore
                // it.
                if (System.Text.Encoding.ASCII.GetString(head, 0, 15) != "SQLite format 3")
                    throw new SqlError(3241, $"The media family on device '{file}' is incorrectly formed. SQL Server cannot process this media family.");
                string db = FindDatabase(name);
                if (db != null)
                {
                    if (!replace) throw new SqlError(3159, $"The tail of the log for the database \"{db}\" has not been backed up. Use WITH REPLACE to overwrite it.");
                    if (UsersOf(db, null).Count > 0) throw new SqlError(3101, "Exclusive access could not be obtained because the database is in use.");
                }
                else db = name;
                File.Copy(file, PathOf(db), true);
                File.Delete(OfflineMark(db));
                DbId(db);
            }
        }

        /// <summary>sp_detach_db: the file leaves the server as &lt;name&gt;.mdf in the data folder.</summary>
        public void Detach(string name)
        {
            lock (Lock)
            {
                string db = FindDatabase(name);
                if (db == null) throw new SqlError(15010, $"The database '{name}' does not exist. Supply a valid database name. To see available databases, use sys.databases.");
                if (UsersOf(db, null).Count > 0) throw new SqlError(3703, $"Cannot detach the database '{db}' because it is currently in use.");
                // SQL Server's sp_detach_db leaves the data files where they are. Here the SQLite
                // file is renamed to <name>.mdf in the data folder, and a later Attach copies it
                // back instead of using it in place.
                File.Move(PathOf(db), Path.Combine(DataDir, db + ".mdf"), true);
                File.Delete(OfflineMark(db));
            }
        }

        /// <summary>sp_attach_db: the given data file becomes the database's file.</summary>
        public void Attach(string name, string file)
        {
            lock (Lock)
            {
                if (FindDatabase(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
                if (!File.Exists(file)) throw new SqlError(5120, $"Unable to open the physical file \"{file}\". Operating system error 2: \"2(The system cannot find the file specified.)\".");
                // Unlike sp_attach_db, which uses the given file in place, the file is copied into
                // the data folder and its content is never checked to be a database.
                File.Copy(file, PathOf(name));
                DbId(name);
            }
        }

        /// <summary>--init: the script's GO-separated batches run on a new database; on failure the database is removed.</summary>
        public string RunScript(string db, string script)
        {
            CreateDatabase(db);
            var s = new Session(Server, null, 0) { Database = db, LoginDatabase = db, Login = "sa", InitDatabase = db };
            s.Current = new Batch(s);
            try
            {
                foreach (var batch in Regex.Split(script, @"^\s*GO\s*(?:--.*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (string.IsNullOrWhiteSpace(batch)) continue;
                    var w = new TokenWriter();
                    string err = s.Current.RunBatch(batch, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), w, false);
                    if (err != null) throw new SqlError(0, err + "\nin batch:\n" + batch.Trim());
                }
                return null;
            }
            catch (Exception e)
            {
                s.Current.Dispose();
                lock (Lock) { File.Delete(PathOf(db)); }
                return e.Message;
            }
            finally { s.Current.Dispose(); }
        }
    }

    /// <summary>T-SQL functions SQLite lacks, registered on every connection.</summary>
    static class Functions
    {
        public static void Register(SqliteConnection c, Engine e)
        {
            // getdate(): a datetime counts 1/300 s, so its time is taken down to the last such tick (as text
            // in ms it reads back unchanged); a "since" value read and sent back then never passes a later time
            c.CreateFunction("datetime_tick", (string d) =>
            {
                DateTime t = DateTime.ParseExact(d, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                // SQL Server rounds a datetime to the nearest tick, but this always takes the
                // lower one. For example, 12 ms gives 36 / 10 = 3 ticks and reads back as .010,
                // where SQL Server would store .013.
                long ticks = (long)t.TimeOfDay.TotalMilliseconds * 3 / 10;
                return SqlType.DateText(t.Date.AddMilliseconds(Math.Round(ticks * 10 / 3.0)));
            });
            c.CreateFunction("db_name", (object id) => id is long l ? (object)e.DbName(l) ?? DBNull.Value : DBNull.Value);
            c.CreateFunction("db_id", (string n) => { string db = e.FindDatabase(n); return db == null ? (object)DBNull.Value : (long)e.DbId(db); });
            c.CreateFunction("suser_sname", (byte[] sid) =>
            {
                if (sid == null) return (object)DBNull.Value;
                using var m = e.Open("master");
                return Engine.Scalar(m, "SELECT name FROM __logins WHERE sid = @s", ("@s", sid)) ?? DBNull.Value;
            });
            c.CreateFunction("object_id", (string n) =>
            {
                n = Regex.Replace(n ?? "", @"^.*\.", "").Trim('[', ']');
                var r = Engine.Scalar(c, "SELECT rowid FROM sqlite_master WHERE name = @n COLLATE NOCASE", ("@n", n));
                if (r == null && Engine.TableExists(c, "__procs")) r = Engine.Scalar(c, "SELECT 1000000 + rowid FROM __procs WHERE name = @n", ("@n", n));
                return r ?? DBNull.Value;
            });
            c.CreateFunction("charindex", (string find, string s) => find == null || s == null ? (object)DBNull.Value : (long)(s.IndexOf(find, StringComparison.OrdinalIgnoreCase) + 1));
            c.CreateFunction("left", (string s, long n) => s == null ? null : s.Substring(0, (int)Math.Min(n, s.Length)));
            c.CreateFunction("right", (string s, long n) => s == null ? null : s.Substring(s.Length - (int)Math.Min(n, s.Length)));
            c.CreateFunction("year", (string d) => Part("year", d));
            c.CreateFunction("month", (string d) => Part("month", d));
            c.CreateFunction("day", (string d) => Part("day", d));
            c.CreateFunction("datepart", (string p, string d) => Part(p, d));
            c.CreateFunction("dateadd", (string p, long n, string d) =>
            {
                var t = SqlType.ToDateTime(d);
                if (t == null) return (object)DBNull.Value;
                var v = t.Value;
                switch (Unit(p))
                {
                    case "year": v = v.AddYears((int)n); break;
                    case "month": v = v.AddMonths((int)n); break;
                    case "week": v = v.AddDays(7 * n); break;
                    case "hour": v = v.AddHours(n); break;
                    case "minute": v = v.AddMinutes(n); break;
                    case "second": v = v.AddSeconds(n); break;
                    case "millisecond": v = v.AddMilliseconds(n); break;
                    default: v = v.AddDays(n); break;
                }
                return SqlType.DateText(v);
            });
            c.CreateFunction("datediff", (string p, string a, string b) =>
            {
                var x = SqlType.ToDateTime(a); var y = SqlType.ToDateTime(b);
                if (x == null || y == null) return (object)DBNull.Value;
                switch (Unit(p))
                {
                    case "year": return (long)(y.Value.Year - x.Value.Year);
                    case "month": return (long)((y.Value.Year - x.Value.Year) * 12 + y.Value.Month - x.Value.Month);
                    // SQL Server's DATEDIFF(week) counts the Sunday week boundaries crossed. Here
                    // the day difference is divided by 7 and truncated, so Saturday to the next
                    // Sunday gives 0 here but 1 in SQL Server.
                    case "week": return (long)((y.Value.Date - x.Value.Date).TotalDays / 7);
                    case "hour": return (long)(y.Value.Date.AddHours(y.Value.Hour) - x.Value.Date.AddHours(x.Value.Hour)).TotalHours;
                    case "minute": return (long)(Trunc(y.Value, TimeSpan.TicksPerMinute) - Trunc(x.Value, TimeSpan.TicksPerMinute)).TotalMinutes;
                    case "second": return (long)(Trunc(y.Value, TimeSpan.TicksPerSecond) - Trunc(x.Value, TimeSpan.TicksPerSecond)).TotalSeconds;
                    case "millisecond": return (long)(y.Value - x.Value).TotalMilliseconds;
                    default: return (long)(y.Value.Date - x.Value.Date).TotalDays;
                }
            });
        }

        static DateTime Trunc(DateTime d, long ticks) => new DateTime(d.Ticks - d.Ticks % ticks);

        static string Unit(string p)
        {
            switch ((p ?? "").ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "mm": case "m": case "month": return "month";
                case "wk": case "ww": case "week": return "week";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
                case "dw": case "weekday": return "weekday";
                default: return "day";
            }
        }

        static object Part(string p, string d)
        {
            var t = SqlType.ToDateTime(d);
            if (t == null) return DBNull.Value;
            switch (Unit(p))
            {
                case "year": return (long)t.Value.Year;
                case "month": return (long)t.Value.Month;
                case "week": return (long)CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(t.Value, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "hour": return (long)t.Value.Hour;
                case "minute": return (long)t.Value.Minute;
                case "second": return (long)t.Value.Second;
                case "millisecond": return (long)t.Value.Millisecond;
                case "weekday": return (long)t.Value.DayOfWeek + 1;
                default: return (long)t.Value.Day;
            }
        }
    }
}
