// Stand-in for Microsoft SQL Server: execution of T-SQL statements. Control flow, variables,
// procedure calls, transactions and DDL are interpreted here; each SELECT and DML statement is
// translated (Translator.cs) and run by SQLite.
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>
    /// Runs parsed T-SQL statements for a Session. RunScript walks every batch, Exec dispatches
    /// each statement by its node type, and Block stops a statement list as soon as a RETURN gives
    /// Flow.Return. Declarations, IF, RETURN, RAISERROR, EXEC, transactions and DDL are handled in
    /// C#. Each expression, predicate, query and DML statement goes through a fresh Tr, and its SQL
    /// and bound Args run on SQLite through Rows or NonQuery. A procedure call builds a new Frame
    /// from arguments and defaults and copies OUTPUT parameters back to the caller. Tables, views
    /// and procedures are recorded with their text in the __objects table.
    /// </summary>
    enum Flow { Next, Return }

    public sealed partial class Session
    {
        string proc = "";

        static string Q(string n) => Tr.Q(n);
        static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        static string Text(TSqlFragment x) =>
            string.Concat(Enumerable.Range(x.FirstTokenIndex, x.LastTokenIndex - x.FirstTokenIndex + 1).Select(i => x.ScriptTokenStream[i].Text));

        void RunScript(string sql, Frame f)
        {
            foreach (var b in ((TSqlScript)SqlEngine.Parse(sql)).Batches)
                foreach (var st in b.Statements)
                    if (Exec(st, f) == Flow.Return) return;
        }

        void Count(long n)
        {
            if (!noCount) output.Add(new RowCount { Count = n });
        }

        (object Val, Ty Type) Eval(ScalarExpression e, Frame f)
        {
            var tr = new Tr(this, f);
            var x = tr.X(e);
            return (x.Const ? x.Val : Rows("SELECT " + x.Sql, tr.Args)[0][0], x.Type);
        }

        bool Cond(BooleanExpression b, Frame f)
        {
            var tr = new Tr(this, f);
            string sql = tr.B(b);
            return (long)Rows($"SELECT CASE WHEN {sql} THEN 1 ELSE 0 END", tr.Args)[0][0] == 1;
        }

        static void Assign(Var v, object val, Ty t) => v.Val = Conv.To(val, t, v.Type);

        Flow Block(IEnumerable<TSqlStatement> sts, Frame f)
        {
            foreach (var st in sts)
            {
                var flow = Exec(st, f);
                if (flow != Flow.Next) return flow;
            }
            return Flow.Next;
        }

        Flow Exec(TSqlStatement st, Frame f)
        {
            switch (st)
            {
                case SelectStatement s: Select(s, f); break;
                case InsertStatement i: Insert(i.InsertSpecification, f); break;
                case UpdateStatement u: Update(u.UpdateSpecification, f); break;
                case DeleteStatement d: Delete(d.DeleteSpecification, f); break;
                case DeclareVariableStatement d:
                    foreach (var el in d.Declarations)
                    {
                        var v = new Var { Type = Ty.From(el.DataType) };
                        if (el.Value != null) { var (val, t) = Eval(el.Value, f); Assign(v, val, t); }
                        f.Vars[el.VariableName.Value] = v;
                    }
                    break;
                case SetVariableStatement s:
                    {
                        if (s.Expression == null) throw Tr.Unsupported(s);
                        var tr = new Tr(this, f);
                        var x = tr.Assignment(s.Variable, s.Expression, s.AssignmentKind);
                        Assign(f.Get(s.Variable.Name), x.Const ? x.Val : Rows("SELECT " + x.Sql, tr.Args)[0][0], x.Type);
                        break;
                    }
                case IfStatement i:
                    if (Cond(i.Predicate, f)) return Exec(i.ThenStatement, f);
                    if (i.ElseStatement != null) return Exec(i.ElseStatement, f);
                    break;
                case BeginEndBlockStatement b: return Block(b.StatementList.Statements, f);
                case ReturnStatement r:
                    f.Return = r.Expression == null ? 0 : Convert.ToInt32(Conv.To(Eval(r.Expression, f).Val, null, Ty.Int) ?? 0L);
                    return Flow.Return;
                case ExecuteStatement e: Execute(e.ExecuteSpecification, f); break;
                case RaiseErrorStatement r:
                    {
                        var (m, mt) = Eval(r.FirstParameter, f);
                        int sev = Convert.ToInt32(Conv.To(Eval(r.SecondParameter, f).Val, null, Ty.Int));
                        int state = Convert.ToInt32(Conv.To(Eval(r.ThirdParameter, f).Val, null, Ty.Int));
                        var args = r.OptionalParameters.Select(a => Eval(a, f).Val).ToList();
                        int i = 0;
                        string text = Regex.Replace((string)Conv.To(m, mt, Ty.NMax) ?? "", @"%%|%[-+ #0]*(\d+|\*)?(\.\d+)?[hl]?[sdiuoxXc]",
                            x => x.Value == "%%" ? "%" : i < args.Count ? Convert.ToString(args[i++], Conv.Inv) ?? "(null)" : "(null)");
                        if (sev < 11) { output.Add(new Message { Number = 50000, Class = (byte)sev, State = (byte)state, Text = text, Procedure = proc }); break; }
                        throw new SqlFail(50000, text, (byte)Math.Min(sev, 25), (byte)state);
                    }
                case BeginTransactionStatement: Begin(); break;
                case CommitTransactionStatement: End(true); break;
                case RollbackTransactionStatement: End(false); break;
                case PredicateSetStatement p:
                    if (p.Options.HasFlag(SetOptions.NoCount)) noCount = p.IsOn;
                    break;
                // These SET options and CREATE INDEX are accepted and ignored here, unlike SQL
                // Server, which applies them (SET ROWCOUNT limits the affected rows, and CREATE
                // INDEX builds an index).
                case SetCommandStatement or SetTransactionIsolationLevelStatement or SetRowCountStatement or SetOnOffStatement or CreateIndexStatement: break;
                case CreateTableStatement c: CreateTable(c); break;
                case ViewStatementBody v:
                    new Tr(this, new Frame()).Query(v.SelectStatement.QueryExpression);
                    Define(v, v.SchemaObjectName, "V");
                    break;
                case ProcedureStatementBody p: Define(p, p.ProcedureReference.Name, "P"); break;
                case DropObjectsStatement d: Drop(d); break;
                case CreateDatabaseStatement c:
                    {
                        string name = c.DatabaseName.Value;
                        if (Engine.Find(name) != null) throw new SqlFail(1801, $"Database '{name}' already exists. Choose a different database name.");
                        Engine.CreateFile(name);
                        break;
                    }
                case DropDatabaseStatement d:
                    foreach (var id in d.Databases)
                    {
                        string db = Engine.Find(id.Value);
                        if (db == null)
                        {
                            if (d.IsIfExists) continue;
                            throw new SqlFail(3701, $"Cannot drop the database '{id.Value}', because it does not exist or you do not have permission.");
                        }
                        if (Eq(db, Database) || Eq(db, "master")) throw new SqlFail(3702, $"Cannot drop database \"{db}\" because it is currently in use.");
                        Engine.Drop(db, this);
                    }
                    break;
                case AlterDatabaseSetStatement a:
                    {
                        string db = a.UseCurrent ? Database : Engine.Find(a.DatabaseName.Value) ?? throw new SqlFail(5011, $"User does not have permission to alter database '{a.DatabaseName.Value}', the database does not exist, or the database is not in a state that allows access checks.");
                        if (a.Termination != null) Engine.Evict(db, this);
                        break;
                    }
                // ALTER DATABASE forms other than SET are accepted and do nothing in this stub.
                case AlterDatabaseStatement: break;
                case UseStatement u: Use(u.DatabaseName.Value); break;
                case BackupDatabaseStatement b: Backup(b, f); break;
                default: throw Tr.Unsupported(st);
            }
            return Flow.Next;
        }

        // ---------- queries and DML ----------

        void Select(SelectStatement s, Frame f)
        {
            // SELECT INTO and WITH (common table expressions) are rejected here, though SQL Server
            // runs both.
            if (s.Into != null || s.WithCtesAndXmlNamespaces != null) throw Tr.Unsupported((TSqlFragment)s.Into ?? s.WithCtesAndXmlNamespaces);
            var tr = new Tr(this, f);
            var q = tr.Query(s.QueryExpression);
            var rows = Rows(q.Sql, tr.Args);
            if (q.Cols.Any(c => c.Var != null))
            {
                foreach (var row in rows)
                    for (int i = 0; i < row.Length; i++)
                        Assign(f.Get(q.Cols[i].Var.Variable.Name), row[i], q.Cols[i].E.Type);
                return;
            }
            var rs = new ResultSet();
            for (int i = 0; i < q.Cols.Count; i++)
            {
                var t = q.Cols[i].E.Type ?? rows.Select(r => r[i]).Where(v => v != null).Select(v => v is long l && l == (int)l ? Ty.Int : Conv.Of(v)).FirstOrDefault() ?? Ty.Int;
                int len = t.IsStr || t.Cls == 'x' ? t.Len : 0;
                foreach (var r in rows)
                {
                    r[i] = Conv.ToClr(r[i], t);
                    int n = r[i] is string str ? str.Length : r[i] is byte[] b ? b.Length : 0;
                    if (len >= 0 && n > len) len = n > (t.Unicode ? 4000 : 8000) || t.T is SqlType.Text or SqlType.NText or SqlType.Image ? -1 : n;
                }
                if (t.T is SqlType.Text or SqlType.NText or SqlType.Image) len = -1;
                rs.Columns.Add(new ColumnInfo
                {
                    Name = q.Cols[i].Name, Type = t.T, MaxLength = len == 0 && (t.IsStr || t.Cls == 'x') ? 1 : len,
                    Precision = t.T == SqlType.Decimal ? (t.P == 0 ? (byte)18 : t.P) : t.T == SqlType.Money ? (byte)19 : (byte)0,
                    Scale = t.T == SqlType.Decimal ? t.S : t.T == SqlType.Money ? (byte)4 : (byte)0
                });
            }
            rs.Rows = rows;
            output.Add(rs);
        }

        TableMeta Table(TableReference t) =>
            t is NamedTableReference n ? (Obj(n.SchemaObject.BaseIdentifier.Value)?.Def as TableMeta
                ?? throw new SqlFail(208, $"Invalid object name '{string.Join(".", n.SchemaObject.Identifiers.Select(i => i.Value))}'.")) : throw Tr.Unsupported(t);

        static TCol Column(TableMeta m, ColumnReferenceExpression c) =>
            m.Col(c.MultiPartIdentifier.Identifiers[^1].Value) ?? throw new SqlFail(207, $"Invalid column name '{c.MultiPartIdentifier.Identifiers[^1].Value}'.");

        void Insert(InsertSpecification ins, Frame f)
        {
            var tr = new Tr(this, f);
            var m = Table(ins.Target);
            var cols = ins.Columns.Count > 0 ? ins.Columns.Select(c => Column(m, c)).ToList() : m.Cols.Where(c => !c.Identity).ToList();
            if (cols.Any(c => c.Identity))
                throw new SqlFail(544, $"Cannot insert explicit value for identity column in table '{m.Name}' when IDENTITY_INSERT is set to OFF.");
            string sql = $"INSERT INTO {Q(m.Name)} ({string.Join(", ", cols.Select(c => Q(c.Name)))}) ";
            void Check(int n)
            {
                if (n > cols.Count) throw new SqlFail(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                if (n < cols.Count) throw new SqlFail(109, "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
            }
            switch (ins.InsertSource)
            {
                case ValuesInsertSource v when v.IsDefaultValues: sql = $"INSERT INTO {Q(m.Name)} DEFAULT VALUES"; break;
                case ValuesInsertSource v:
                    sql += "VALUES " + string.Join(", ", v.RowValues.Select(r =>
                    {
                        Check(r.ColumnValues.Count);
                        return "(" + string.Join(", ", r.ColumnValues.Select((x, i) => tr.Coerce(tr.X(x), cols[i].Type).Sql)) + ")";
                    }));
                    break;
                case SelectInsertSource s:
                    {
                        var q = tr.Query(s.Select);
                        Check(q.Cols.Count);
                        sql += $"SELECT {string.Join(", ", q.Cols.Select((c, i) => tr.Coerce(new Expr("c" + i, c.E.Type), cols[i].Type).Sql))} FROM ({q.Sql})";
                        break;
                    }
                default: throw Tr.Unsupported(ins.InsertSource);
            }
            long n = NonQuery(sql, tr.Args, "INSERT");
            Count(n);
        }

        void Update(UpdateSpecification u, Frame f)
        {
            // UPDATE TOP (n) is rejected here, though SQL Server supports it.
            if (u.TopRowFilter != null) throw Tr.Unsupported(u.TopRowFilter);
            var tr = new Tr(this, f);
            var (m, from, alias) = tr.Target(u.Target, u.FromClause);
            var sets = u.SetClauses.Select(x =>
            {
                if (x is not AssignmentSetClause a || a.Column == null) throw Tr.Unsupported(x);
                var c = Column(m, a.Column);
                var v = tr.X(a.NewValue);
                if (a.AssignmentKind != AssignmentKind.Equals) v = tr.Arith(new Expr($"{Q(alias)}.{Q(c.Name)}", c.Type), Tr.Op(a.AssignmentKind), v);
                return $"{Q(c.Name)} = {tr.Coerce(v, c.Type).Sql}";
            }).ToList();
            string where = u.WhereClause == null ? null : tr.B(u.WhereClause.SearchCondition);
            string sql = from == null
                ? $"UPDATE {Q(m.Name)} AS {Q(alias)} SET {string.Join(", ", sets)}{(where == null ? "" : " WHERE " + where)}"
                : $"UPDATE {Q(m.Name)} AS \"__t\" SET {string.Join(", ", sets)} FROM {from} WHERE \"__t\".rowid = {Q(alias)}.rowid{(where == null ? "" : " AND " + where)}";
            Count(NonQuery(sql, tr.Args, "UPDATE"));
        }

        void Delete(DeleteSpecification d, Frame f)
        {
            // DELETE TOP (n) is rejected here, though SQL Server supports it.
            if (d.TopRowFilter != null) throw Tr.Unsupported(d.TopRowFilter);
            var tr = new Tr(this, f);
            var (m, from, alias) = tr.Target(d.Target, d.FromClause);
            string where = d.WhereClause == null ? "" : " WHERE " + tr.B(d.WhereClause.SearchCondition);
            string sql = from == null ? $"DELETE FROM {Q(m.Name)} AS {Q(alias)}{where}"
                : $"DELETE FROM {Q(m.Name)} WHERE rowid IN (SELECT {Q(alias)}.rowid FROM {from}{where})";
            Count(NonQuery(sql, tr.Args, "DELETE"));
        }

        // ---------- procedures ----------

        void Execute(ExecuteSpecification spec, Frame f)
        {
            switch (spec.ExecutableEntity)
            {
                case ExecutableStringList sl:
                    {
                        if (sl.Parameters.Count > 0) throw Tr.Unsupported(sl);
                        string sql = string.Concat(sl.Strings.Select(x => { var (v, t) = Eval(x, f); return (string)Conv.To(v, t, Ty.NMax); }));
                        RunScript(sql, new Frame());
                        break;
                    }
                case ExecutableProcedureReference p:
                    {
                        var name = p.ProcedureReference.ProcedureReference?.Name ?? throw Tr.Unsupported(p);
                        var args = p.Parameters.Select(x =>
                        {
                            var (v, t) = x.ParameterValue is ColumnReferenceExpression c && c.MultiPartIdentifier.Count == 1
                                ? (c.MultiPartIdentifier.Identifiers[0].Value, Ty.Str(128)) : Eval(x.ParameterValue, f);
                            return (x.Variable?.Name, v, t, x.IsOutput ? x.ParameterValue as VariableReference : null);
                        }).ToList();
                        int rc = Call(name.BaseIdentifier.Value, args, f);
                        if (spec.Variable != null) f.Get(spec.Variable.Name).Val = (long)rc;
                        break;
                    }
                default: throw Tr.Unsupported(spec.ExecutableEntity);
            }
        }

        /// <summary>Calls a stored procedure with named or positional arguments; gives its RETURN value.</summary>
        int Call(string name, List<(string Name, object Val, Ty Type, VariableReference Out)> args, Frame caller)
        {
            name = name.Trim().Split('.')[^1].Trim().TrimStart('[').TrimEnd(']');
            // This name returns 0 without touching anything, while SQL Server deletes the backup
            // history rows held in msdb.
            if (Eq(name, "sp_delete_database_backuphistory")) return 0;
            var o = Obj(name);
            if (o?.Def is not ProcedureStatementBody p) throw new SqlFail(2812, $"Could not find stored procedure '{name}'.");
            var given = new Dictionary<string, (object Val, Ty Type)>(StringComparer.OrdinalIgnoreCase);
            var outs = new List<(string Param, VariableReference Var)>();
            int pos = 0;
            foreach (var a in args)
            {
                string n = a.Name?.Trim();
                if (string.IsNullOrEmpty(n))
                {
                    if (pos >= p.Parameters.Count) throw new SqlFail(8144, $"Procedure or function {o.Name} has too many arguments specified.");
                    n = p.Parameters[pos++].VariableName.Value;
                }
                else if (!n.StartsWith('@')) n = "@" + n;
                if (!p.Parameters.Any(x => Eq(x.VariableName.Value, n))) throw new SqlFail(8145, $"{n} is not a parameter for procedure {o.Name}.");
                given[n] = (a.Val, a.Type);
                if (a.Out != null) outs.Add((n, a.Out));
            }
            var fr = new Frame();
            foreach (var prm in p.Parameters)
            {
                var v = new Var { Type = Ty.From(prm.DataType) };
                if (given.TryGetValue(prm.VariableName.Value, out var g)) Assign(v, g.Val, g.Type);
                else if (prm.Value != null) { var (dv, dt) = Eval(prm.Value, fr); Assign(v, dv, dt); }
                else throw new SqlFail(201, $"Procedure or function '{o.Name}' expects parameter '{prm.VariableName.Value}', which was not supplied.");
                fr.Vars[prm.VariableName.Value] = v;
            }
            bool nc = noCount;
            string outerProc = proc;
            proc = o.Name;
            try { Block(p.StatementList?.Statements ?? new List<TSqlStatement>(), fr); }
            finally { noCount = nc; }
            proc = outerProc;
            foreach (var (param, var) in outs) Assign(caller.Get(var.Name), fr.Vars[param].Val, fr.Vars[param].Type);
            return fr.Return;
        }

        // ---------- DDL ----------

        /// <summary>Stores a view or procedure (CREATE, ALTER or CREATE OR ALTER) with its text.</summary>
        void Define(TSqlStatement st, SchemaObjectName so, string type)
        {
            string name = so.BaseIdentifier.Value;
            var old = Obj(name);
            if (st is CreateViewStatement or CreateProcedureStatement && old != null) throw new SqlFail(2714, $"There is already an object named '{name}' in the database.");
            if (st is AlterViewStatement or AlterProcedureStatement && old?.Type != type) throw new SqlFail(208, $"Invalid object name '{name}'.");
            NonQuery("INSERT OR REPLACE INTO __objects(name, type, definition) VALUES (@n, @t, @d)", new() { ["@n"] = old?.Name ?? name, ["@t"] = type, ["@d"] = Text(st) });
        }

        void CreateTable(CreateTableStatement ct)
        {
            string text = Text(ct);
            var m = (TableMeta)SqlEngine.Definition(text);
            // Temporary tables are refused here, unlike SQL Server, which creates them in tempdb.
            if (m.Name.StartsWith('#')) throw new SqlFail(40000, "This SQL Server stand-in does not support temporary tables.");
            if (Obj(m.Name) != null) throw new SqlFail(2714, $"There is already an object named '{m.Name}' in the database.");
            var tr = new Tr(this, new Frame());
            var id = m.Identity;
            var defs = m.Cols.Select(c =>
            {
                if (c == id) return $"{Q(c.Name)} INTEGER PRIMARY KEY AUTOINCREMENT";
                string d = c.Default == null ? "" : $" DEFAULT ({tr.Coerce(tr.X(c.Default), c.Type).Sql})";
                return $"{Q(c.Name)} {c.Type.Decl}{(c.NotNull ? " NOT NULL" : "")}{d}{(c.Type.IsStr ? " COLLATE CI" : "")}";
            }).ToList();
            foreach (var k in m.Keys)
                if (!(k.Cols.Count == 1 && id != null && Eq(k.Cols[0], id.Name)))
                    defs.Add($"{(k.Pk && id == null ? "PRIMARY KEY" : "UNIQUE")} ({string.Join(", ", k.Cols.Select(Q))})");
            if (tr.Args.Count > 0) throw new SqlFail(40000, "This SQL Server stand-in needs constant column defaults.");
            NonQuery($"CREATE TABLE {Q(m.Name)} ({string.Join(", ", defs)})", null);
            if (id != null && id.Seed != 1) NonQuery("INSERT INTO sqlite_sequence(name, seq) VALUES (@n, @s)", new() { ["@n"] = m.Name, ["@s"] = id.Seed - 1 });
            NonQuery("INSERT INTO __objects(name, type, definition) VALUES (@n, 'U', @d)", new() { ["@n"] = m.Name, ["@d"] = text });
        }

        void Drop(DropObjectsStatement d)
        {
            var (type, word) = d switch
            {
                DropTableStatement => ("U", "table"), DropViewStatement => ("V", "view"), DropProcedureStatement => ("P", "procedure"),
                _ => throw Tr.Unsupported(d)
            };
            foreach (var so in d.Objects)
            {
                var o = Obj(so.BaseIdentifier.Value);
                if (o?.Type != type)
                {
                    if (d.IsIfExists) continue;
                    throw new SqlFail(3701, $"Cannot drop the {word} '{string.Join(".", so.Identifiers.Select(i => i.Value))}', because it does not exist or you do not have permission.");
                }
                if (type == "U") NonQuery($"DROP TABLE {Q(o.Name)}", null);
                NonQuery("DELETE FROM __objects WHERE name = @n", new() { ["@n"] = o.Name });
            }
        }

        void Backup(BackupDatabaseStatement b, Frame f)
        {
            string Value(IdentifierOrValueExpression x) => x.Identifier?.Value ?? (string)Conv.To(Eval(x.ValueExpression, f).Val, null, Ty.NMax);
            string db = Engine.Find(Value(b.DatabaseName)) ?? throw new SqlFail(911, $"Database '{Value(b.DatabaseName)}' does not exist. Make sure that the name is entered correctly.");
            if (b.Devices.Count != 1 || b.Devices[0].PhysicalDevice == null) throw Tr.Unsupported(b);
            string raw = (string)Conv.To(Eval(b.Devices[0].PhysicalDevice, f).Val, null, Ty.NMax), path = raw.Replace('\\', '/');
            if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path))))
            {
                output.Add(new Message { Number = 3201, Text = $"Cannot open backup device '{raw}'. Operating system error 3(The system cannot find the path specified.)." });
                throw new SqlFail(3013, "BACKUP DATABASE is terminating abnormally.");
            }
            File.Delete(path);
            var src = Eq(db, Database) ? Conn : SqlEngine.Connect(Engine.FileOf(db));
            try
            {
                using var dest = SqlEngine.Connect(path);
                src.BackupDatabase(dest);
                using var c = dest.CreateCommand();
                c.CommandText = "PRAGMA journal_mode = DELETE";
                c.ExecuteNonQuery();
            }
            finally { if (src != conn) src.Dispose(); }
            // The page count is estimated from the SQLite file size in 8192-byte pages, and the
            // message always reports 0.010 seconds, while SQL Server reports the pages it actually
            // processed and the measured time.
            long pages = new FileInfo(path).Length / 8192 + 1;
            output.Add(new Message { Number = 3014, Class = 0, Text = $"BACKUP DATABASE successfully processed {pages} pages in 0.010 seconds ({pages * 8 / 1024.0 / 0.01:0.000} MB/sec)." });
        }
    }
}
