// Stand-in for Microsoft SQL Server: the T-SQL engine. Each database is one SQLite file in the data
// folder ("master" always exists). Tables, views and procedures are listed with their T-SQL text in
// the catalog table __objects of their database file; a Session is one client connection.
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    public sealed class SqlError : Exception
    {
        public int Number;
        public byte Class = 16;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    public sealed class SqlEngine
    {
        readonly string folder;
        readonly List<Session> sessions = new();

        public SqlEngine(string dataFolder)
        {
            folder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(folder);
            if (!File.Exists(FileOf("master"))) CreateFile("master");
        }

        internal string FileOf(string db) => Path.Combine(folder, db + ".sqlite");

        /// <summary>The database's name as created, or null when it does not exist.</summary>
        internal string Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return "master";
            return Names().FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>master first, then the user databases in the order they were created.</summary>
        internal List<string> Names() => Directory.GetFiles(folder, "*.sqlite").OrderBy(f => Path.GetFileNameWithoutExtension(f) != "master")
            .ThenBy(File.GetCreationTimeUtc).ThenBy(f => f).Select(Path.GetFileNameWithoutExtension).ToList();

        public bool DatabaseExists(string name) => Find(name) != null;

        public Session OpenSession(string database)
        {
            string db = Find(database) ?? throw new SqlError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.");
            var s = new Session(this, db);
            lock (sessions) sessions.Add(s);
            return s;
        }

        internal void Closed(Session s) { lock (sessions) sessions.Remove(s); }

        internal static SqliteConnection Connect(string file)
        {
            var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 60 }.ToString());
            c.Open();
            Functions.Register(c);
            using var cmd = c.CreateCommand();
            cmd.CommandText = "PRAGMA busy_timeout = 60000";
            cmd.ExecuteNonQuery();
            return c;
        }

        internal void CreateFile(string name)
        {
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Length == 0 || name.Length > 128)
                throw new SqlFail(1802, $"CREATE DATABASE failed. Database name '{name}' is not valid.");
            using var c = Connect(FileOf(name));
            using var cmd = c.CreateCommand();
            cmd.CommandText = "PRAGMA journal_mode = WAL; CREATE TABLE __objects(name TEXT NOT NULL COLLATE NOCASE PRIMARY KEY, type TEXT NOT NULL, definition TEXT NOT NULL)";
            cmd.ExecuteNonQuery();
        }

        /// <summary>Closes the connections of the other sessions using the database (rolling back
        /// their transactions), as SET SINGLE_USER WITH ROLLBACK IMMEDIATE and DROP DATABASE do.</summary>
        internal void Evict(string db, Session except)
        {
            List<Session> others;
            lock (sessions) others = sessions.Where(x => x != except && string.Equals(x.Database, db, StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (var o in others)
                if (Monitor.TryEnter(o, 10000))
                    try { o.Detach(); } finally { Monitor.Exit(o); }
        }

        internal void Drop(string db, Session by)
        {
            Evict(db, by);
            foreach (var suffix in new[] { "", "-wal", "-shm" }) File.Delete(FileOf(db) + suffix);
        }

        /// <summary>The catalog views: sys.databases, sys.objects/tables/views/procedures.</summary>
        internal Query SysView(string name)
        {
            Expr C(string n, Ty t) => new(n, t);
            switch (name.ToLowerInvariant())
            {
                case "databases":
                    {
                        var names = Names();
                        // database_id comes from list position. Master gets 1 and each later
                        // database gets 4 plus its index, so the first user database is 5. SQL
                        // Server stores ids, lists tempdb, model and msdb as well, and keeps an id
                        // when another database is dropped. Here every later id moves down by one.
                        string sql = string.Join(" UNION ALL ", names.Select((n, i) =>
                            $"SELECT {Conv.Lit(n)} AS c0, {(i == 0 ? 1 : i + 4)} AS c1, {Conv.Lit(Conv.Canon(File.GetCreationTime(FileOf(n))))} AS c2, 'ONLINE' AS c3"));
                        return new Query { Sql = sql, Kind = 1, Cols = new() { ("name", C("c0", Ty.Str(128)), null), ("database_id", C("c1", Ty.Int), null),
                            ("create_date", C("c2", Ty.DateTime), null), ("state_desc", C("c3", Ty.Str(60)), null) } };
                    }
                case "objects": case "tables": case "views": case "procedures":
                    {
                        string where = name.ToLowerInvariant() switch { "tables" => " WHERE type = 'U'", "views" => " WHERE type = 'V'", "procedures" => " WHERE type = 'P'", _ => "" };
                        // schema_id is always 1 and object_id is the SQLite rowid. Only rows of
                        // __objects are listed, so unlike SQL Server no system objects,
                        // constraints or other object types appear.
                        return new Query { Sql = $"SELECT name AS c0, rowid AS c1, type AS c2, 1 AS c3 FROM __objects{where}", Cols = new() { ("name", C("c0", Ty.Str(128)), null),
                            ("object_id", C("c1", Ty.Int), null), ("type", C("c2", new Ty(SqlType.Char, 2)), null), ("schema_id", C("c3", Ty.Int), null) } };
                    }
                default: return null;
            }
        }

        static readonly ConcurrentDictionary<string, object> parsed = new();

        internal static TSqlFragment Parse(string sql)
        {
            var frag = new TSql160Parser(true).Parse(new StringReader(sql), out var errors);
            if (errors.Count == 0) return frag;
            var e = errors[0];
            if (e.Message.Contains("quotation mark")) throw new SqlFail(105, $"Unclosed quotation mark after the character string '{sql[Math.Min(e.Offset + 1, sql.Length)..]}'.", 15);
            var near = Regex.Match(sql[Math.Min(e.Offset, sql.Length)..], @"^\s*(\w+|\S)");
            if (!near.Success) near = Regex.Match(sql, @"(\w+|\S)\s*$");
            throw new SqlFail(102, $"Incorrect syntax near '{near.Groups[1].Value}'.", 15);
        }

        /// <summary>A catalog definition parsed once: TableMeta, ViewStatementBody or ProcedureStatementBody.</summary>
        internal static object Definition(string text) => parsed.GetOrAdd(text, t =>
        {
            var st = ((TSqlScript)Parse(t)).Batches[0].Statements[0];
            return st is CreateTableStatement ct ? new TableMeta(ct) : st;
        });
    }

    sealed class TCol { public string Name; public Ty Type; public bool NotNull, Identity; public ScalarExpression Default; public long Seed = 1; }

    /// <summary>A table's SQL Server columns and keys, read from its CREATE TABLE.</summary>
    sealed class TableMeta
    {
        public readonly string Name;
        public readonly List<TCol> Cols = new();
        public readonly List<(string Name, bool Pk, List<string> Cols)> Keys = new();
        public TCol Identity => Cols.Find(c => c.Identity);
        public TCol Col(string n) => Cols.Find(c => string.Equals(c.Name, n, StringComparison.OrdinalIgnoreCase));

        public TableMeta(CreateTableStatement ct)
        {
            Name = ct.SchemaObjectName.BaseIdentifier.Value;
            // An unnamed key gets exactly PK__ or UQ__ plus the table name, where SQL Server
            // appends a generated suffix, so two unnamed unique keys on one table share a name
            // here.
            void Key(UniqueConstraintDefinition u, List<string> cols) =>
                Keys.Add((u.ConstraintIdentifier?.Value ?? $"{(u.IsPrimaryKey ? "PK" : "UQ")}__{Name}", u.IsPrimaryKey, cols));
            foreach (var cd in ct.Definition.ColumnDefinitions)
            {
                // Computed columns are refused here, though SQL Server accepts them.
                if (cd.ComputedColumnExpression != null) throw Tr.Unsupported(cd.ComputedColumnExpression);
                var c = new TCol { Name = cd.ColumnIdentifier.Value, Type = Ty.From(cd.DataType), Identity = cd.IdentityOptions != null, Default = cd.DefaultConstraint?.Expression };
                // Only an integer literal seed is read and TCol keeps no increment, while SQL
                // Server also applies the IDENTITY increment.
                if (cd.IdentityOptions?.IdentitySeed is IntegerLiteral seed) c.Seed = long.Parse(seed.Value);
                foreach (var k in cd.Constraints)
                    if (k is NullableConstraintDefinition n) c.NotNull = !n.Nullable;
                    else if (k is UniqueConstraintDefinition u) Key(u, new() { c.Name });
                    else if (k is DefaultConstraintDefinition d) c.Default = d.Expression;
                c.NotNull |= c.Identity;
                Cols.Add(c);
            }
            foreach (var u in ct.Definition.TableConstraints.OfType<UniqueConstraintDefinition>())
                Key(u, u.Columns.Select(x => Col(x.Column.MultiPartIdentifier.Identifiers[^1].Value)?.Name
                    ?? throw new SqlFail(1911, $"Column name '{x.Column.MultiPartIdentifier.Identifiers[^1].Value}' does not exist in the target table or view.")).ToList());
            foreach (var k in Keys.Where(k => k.Pk)) foreach (var n in k.Cols) Col(n).NotNull = true;
        }
    }

    sealed class Var { public Ty Type; public object Val; }

    /// <summary>The variables of a batch or of a procedure call.</summary>
    sealed class Frame
    {
        public readonly Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
        public int Return;
        public Var Get(string name) => Vars.TryGetValue(name, out var v) ? v : throw new SqlFail(137, $"Must declare the scalar variable \"{name}\".", 15);
    }

    public sealed partial class Session : IDisposable
    {
        internal readonly SqlEngine Engine;
        readonly string loginDb;
        SqliteConnection conn;
        int tranCount;
        bool noCount;
        List<BatchResult> output;

        internal Session(SqlEngine engine, string db) { Engine = engine; loginDb = Database = db; }

        public string Database { get; private set; }
        public bool InTransaction => tranCount > 0;

        /// <summary>The SQLite connection of the current database, opened on first use (again after
        /// another session evicted this one).</summary>
        SqliteConnection Conn
        {
            get
            {
                if (conn != null) return conn;
                string db = Engine.Find(Database) ?? throw new SqlFail(911, $"Database '{Database}' does not exist. Make sure that the name is entered correctly.");
                Database = db;
                return conn = SqlEngine.Connect(Engine.FileOf(db));
            }
        }

        internal void Detach()
        {
            tranCount = 0;
            conn?.Dispose();
            conn = null;
        }

        public List<BatchResult> ExecuteBatch(string sql, IList<SqlParam> parameters)
        {
            lock (this)
                return Run(() =>
                {
                    var f = new Frame();
                    foreach (var p in parameters ?? Array.Empty<SqlParam>())
                    {
                        string n = p.Name?.Trim() ?? "";
                        f.Vars[n.StartsWith('@') ? n : "@" + n] = new Var { Type = TypeOf(p), Val = Conv.FromClr(p.Value) };
                    }
                    RunScript(sql, f);
                });
        }

        public List<BatchResult> ExecuteProcedure(string name, IList<SqlParam> parameters)
        {
            lock (this)
                return Run(() =>
                {
                    var args = (parameters ?? Array.Empty<SqlParam>()).Select(p => (p.Name, Conv.FromClr(p.Value), TypeOf(p), (VariableReference)null)).ToList();
                    output.Add(new ReturnStatus { Value = Call(name, args, null) });
                });
        }

        static Ty TypeOf(SqlParam p) => p.Type switch
        {
            SqlType.Decimal => new Ty(SqlType.Decimal, 0, p.Precision == 0 ? (byte)18 : p.Precision, p.Scale),
            SqlType.NVarChar or SqlType.VarChar or SqlType.NChar or SqlType.Char or SqlType.VarBinary => new Ty(p.Type, p.MaxLength == 0 ? -1 : p.MaxLength),
            SqlType.Money => Ty.Money, _ => new Ty(p.Type, -1)
        };

        List<BatchResult> Run(Action a)
        {
            output = new List<BatchResult>();
            try { a(); }
            catch (SqlFail e) { output.Add(new Message { Number = e.Number, Class = e.Class, State = e.State, Text = e.Message, Procedure = proc }); }
            catch (Exception e) { output.Add(new Message { Number = 50000, Text = e.Message, Procedure = proc }); }
            proc = "";
            return output;
        }

        public void BeginTransaction() => Api(Begin);
        public void Commit() => Api(() => { if (tranCount > 0) { tranCount = 1; End(true); } });
        public void Rollback() => Api(() => { if (tranCount > 0) End(false); });

        void Api(Action a)
        {
            lock (this)
                try { a(); }
                catch (SqlFail e) { throw new SqlError(e.Number, e.Message) { Class = e.Class }; }
        }

        void Begin()
        {
            // BEGIN IMMEDIATE takes SQLite's write lock on the whole database file. While one
            // session holds a transaction, another session's write or transaction on the same
            // database waits instead of locking only the rows and pages it touches, as SQL Server
            // does.
            if (tranCount++ == 0) NonQuery("BEGIN IMMEDIATE", null);
        }

        void End(bool commit)
        {
            if (tranCount == 0)
                throw new SqlFail(commit ? 3902 : 3903, $"The {(commit ? "COMMIT" : "ROLLBACK")} TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            tranCount = commit ? tranCount - 1 : 0;
            if (tranCount == 0 && conn != null) NonQuery(commit ? "COMMIT" : "ROLLBACK", null);
        }

        public void Reset()
        {
            lock (this)
            {
                if (tranCount > 0) try { End(false); } catch (SqlFail) { Detach(); }
                noCount = false;
                if (!string.Equals(Database, loginDb, StringComparison.OrdinalIgnoreCase)) { Detach(); Database = loginDb; }
            }
        }

        public void Dispose()
        {
            Reset();
            lock (this) Detach();
            Engine.Closed(this);
        }

        void Use(string name)
        {
            string db = Engine.Find(name) ?? throw new SqlFail(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
            // SQL Server allows USE inside a transaction, but here it fails, because switching
            // closes the SQLite connection that holds the transaction.
            if (tranCount > 0) throw new SqlFail(40000, "This SQL Server stand-in cannot change the database inside a transaction.");
            Detach();
            Database = db;
        }

        // ---------- SQLite access ----------

        SqliteCommand Cmd(string sql, Dictionary<string, object> args)
        {
            var c = Conn.CreateCommand();
            c.CommandText = sql;
            if (args != null) foreach (var (k, v) in args) c.Parameters.AddWithValue(k, v ?? DBNull.Value);
            return c;
        }

        internal long NonQuery(string sql, Dictionary<string, object> args, string verb = null)
        {
            try { using var c = Cmd(sql, args); return c.ExecuteNonQuery(); }
            catch (SqliteException e) { throw Map(e, verb); }
        }

        internal List<object[]> Rows(string sql, Dictionary<string, object> args)
        {
            try
            {
                using var c = Cmd(sql, args);
                using var r = c.ExecuteReader();
                var rows = new List<object[]>();
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                    rows.Add(row);
                }
                return rows;
            }
            catch (SqliteException e) { throw Map(e, null); }
        }

        /// <summary>An SQLite error as the SQL Server error the client expects.</summary>
        SqlFail Map(SqliteException e, string verb)
        {
            var m = Regex.Match(e.Message, @"#(\d+)#(.*)'\.?$", RegexOptions.Singleline);
            if (m.Success) return new SqlFail(int.Parse(m.Groups[1].Value), m.Groups[2].Value);
            m = Regex.Match(e.Message, @"(UNIQUE|NOT NULL) constraint failed: ([^.]+)\.([^,']+)((, [^.]+\.[^,']+)*)");
            if (m.Success)
            {
                string table = m.Groups[2].Value;
                var meta = Obj(table)?.Def as TableMeta;
                if (m.Groups[1].Value == "NOT NULL")
                    return new SqlFail(515, $"Cannot insert the value NULL into column '{m.Groups[3].Value}', table '{Database}.dbo.{table}'; column does not allow nulls. {verb ?? "INSERT"} fails.");
                var cols = (m.Groups[3].Value + m.Groups[4].Value).Split(", ").Select(c => c.Split('.')[^1]).ToList();
                var key = meta?.Keys.FirstOrDefault(k => k.Cols.Count == cols.Count && k.Cols.All(c => cols.Contains(c, StringComparer.OrdinalIgnoreCase)));
                bool pk = key?.Pk ?? true;
                return new SqlFail(2627, $"Violation of {(pk ? "PRIMARY KEY" : "UNIQUE KEY")} constraint '{key?.Name ?? "PK__" + table}'. Cannot insert duplicate key in object 'dbo.{table}'.", 14);
            }
            // SQLite busy and locked errors become 1222 once the 60-second busy timeout runs out,
            // whereas SQL Server under its default LOCK_TIMEOUT waits without limit.
            if (e.SqliteErrorCode is 5 or 6) return new SqlFail(1222, "Lock request time out period exceeded.");
            return new SqlFail(50000, e.Message);
        }

        internal sealed class ObjInfo { public string Name, Type; public object Def; }

        /// <summary>A table, view or procedure of the current database, or null.</summary>
        internal ObjInfo Obj(string name)
        {
            var r = Rows("SELECT name, type, definition FROM __objects WHERE name = @n", new() { ["@n"] = name.Trim() });
            return r.Count == 0 ? null : new ObjInfo { Name = (string)r[0][0], Type = (string)r[0][1], Def = SqlEngine.Definition((string)r[0][2]) };
        }
    }
}
