// Stand-in for Microsoft SQL Server: translation of T-SQL expressions and queries (ScriptDom AST)
// to SQLite SQL, with the SQL Server type of every expression, SQL Server's implicit conversions,
// and case-insensitive string comparison (collation CI). T-SQL variables become SQLite parameters.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>A translated scalar expression: its SQL and its type (null for an untyped NULL).
    /// Const expressions (literals, variables) carry their value.</summary>
    sealed class Expr
    {
        public string Sql; public Ty Type; public bool Const; public object Val;
        public Expr(string sql, Ty type) { Sql = sql; Type = type; }
    }

    sealed class Col { public string Name, Sql; public Ty Type; }

    /// <summary>A table source of a FROM clause: T-SQL alias, base table name, SQLite alias, columns.</summary>
    sealed class Src { public string Alias, Name; public List<Col> Cols; public TableMeta Table; }

    sealed class Scope { public Scope Up; public List<Src> Srcs = new(); }

    /// <summary>A translated query; its columns are named c0, c1, ... in SQLite. Kind: 0 a plain
    /// SELECT, 1 a compound, 2 a SELECT with ORDER BY or LIMIT.</summary>
    sealed class Query { public string Sql; public List<(string Name, Expr E, SelectSetVariable Var)> Cols; public int Kind; }

    sealed class Tr
    {
        readonly Session s; readonly Frame f;
        public readonly Dictionary<string, object> Args = new();
        Scope sc;
        public Tr(Session s, Frame f) { this.s = s; this.f = f; }

        public static string Q(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";
        static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        public static SqlFail Unsupported(TSqlFragment x) => new(40000, $"This SQL Server stand-in does not support {x.GetType().Name}.", 16);
        static string Ci(Expr e) => e.Type?.IsStr == true ? $"({e.Sql}) COLLATE CI" : e.Sql;

        string Bind(object v) { string n = "@p" + Args.Count; Args[n] = v; return n; }
        public static Expr Lit(object v, Ty t) => new(Conv.Lit(v), t) { Const = true, Val = v };

        // ---------- scalar expressions ----------

        public Expr X(ScalarExpression e)
        {
            switch (e)
            {
                case ColumnReferenceExpression c: return Column(c.MultiPartIdentifier);
                case VariableReference v:
                    {
                        var var = f.Get(v.Name);
                        return new Expr(Bind(var.Val), var.Type) { Const = true, Val = var.Val };
                    }
                case IntegerLiteral i:
                    {
                        long l = long.Parse(i.Value);
                        return Lit(l, l is >= int.MinValue and <= int.MaxValue ? Ty.Int : new Ty(SqlType.Decimal, 0, 19, 0));
                    }
                case NumericLiteral n:
                    {
                        int dot = n.Value.IndexOf('.'), sc = dot < 0 ? 0 : n.Value.Length - dot - 1;
                        // Numeric literals are held as double here, so digits beyond double
                        // precision are lost, while SQL Server keeps them as exact decimal values.
                        return Lit(double.Parse(n.Value, Conv.Inv), new Ty(SqlType.Decimal, 0, (byte)Math.Min(38, n.Value.Length - (dot < 0 ? 0 : 1)), (byte)sc));
                    }
                case RealLiteral r: return Lit(double.Parse(r.Value, Conv.Inv), Ty.Float);
                // Money literals are also parsed to double here, whereas SQL Server's money type
                // is exact to four decimal places.
                case MoneyLiteral m: return Lit(double.Parse(m.Value.TrimStart('$', '£', '€', '¥'), Conv.Inv), Ty.Money);
                case StringLiteral str: return Lit(str.Value, Ty.Str(Math.Max(1, str.Value.Length), str.IsNational));
                case NullLiteral: return new Expr("NULL", null) { Const = true };
                case BinaryLiteral b: return Lit(Convert.FromHexString(b.Value[2..].PadLeft((b.Value.Length - 1) / 2 * 2, '0')), new Ty(SqlType.VarBinary, Math.Max(1, (b.Value.Length - 2) / 2)));
                case ParenthesisExpression p: { var x = X(p.Expression); return new Expr($"({x.Sql})", x.Type) { Const = x.Const, Val = x.Val }; }
                case UnaryExpression u:
                    {
                        var x = X(u.Expression);
                        if (u.UnaryExpressionType == UnaryExpressionType.Positive) return x;
                        if (x.Const && x.Val is long or double && u.UnaryExpressionType == UnaryExpressionType.Negative)
                            return Lit(x.Val is long l ? -l : -(double)x.Val, x.Type);
                        if (x.Type?.IsStr == true) x = Coerce(x, Ty.Int);
                        return new Expr(u.UnaryExpressionType == UnaryExpressionType.Negative ? $"(-{x.Sql})" : $"(~{x.Sql})", x.Type);
                    }
                case BinaryExpression b: return Arith(X(b.FirstExpression), b.BinaryExpressionType, X(b.SecondExpression));
                case FunctionCall fc: return Function(fc);
                case LeftFunctionCall l: { var x = AsStr(X(l.Parameters[0])); return Fn("ts_left", x.Type, x, X(l.Parameters[1])); }
                case RightFunctionCall r: { var x = AsStr(X(r.Parameters[0])); return Fn("ts_right", x.Type, x, X(r.Parameters[1])); }
                case CastCall c: return Coerce(X(c.Parameter), Ty.From(c.DataType, 30), 0, true);
                case ConvertCall c:
                    {
                        int style = c.Style == null ? 0 : Convert.ToInt32(Conv.To(X(c.Style).Val, null, Ty.Int));
                        return Coerce(X(c.Parameter), Ty.From(c.DataType, 30), style, true);
                    }
                case SearchedCaseExpression c:
                    return Case(c.WhenClauses.Select(w => ((Func<string>)(() => B(w.WhenExpression)), w.ThenExpression)).ToList(), c.ElseExpression);
                case SimpleCaseExpression c:
                    {
                        var input = X(c.InputExpression);
                        return Case(c.WhenClauses.Select(w => ((Func<string>)(() => Cmp(input, "=", X(w.WhenExpression))), w.ThenExpression)).ToList(), c.ElseExpression);
                    }
                case IIfCall c: return Case(new() { (() => B(c.Predicate), c.ThenExpression) }, c.ElseExpression);
                case CoalesceExpression c:
                    {
                        var xs = c.Expressions.Select(X).ToList();
                        var t = Ty.Unify(xs.Select(x => x.Type));
                        return new Expr($"coalesce({string.Join(", ", xs.Select(x => Coerce(x, t).Sql))})", t);
                    }
                case NullIfExpression n:
                    {
                        var a = X(n.FirstExpression);
                        return new Expr($"(CASE WHEN {Cmp(a, "=", X(n.SecondExpression))} THEN NULL ELSE {a.Sql} END)", a.Type);
                    }
                case ScalarSubquery sq:
                    {
                        var q = Query(sq.QueryExpression);
                        if (q.Cols.Count != 1) throw new SqlFail(116, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
                        return new Expr($"({q.Sql})", q.Cols[0].E.Type);
                    }
                case ParameterlessCall p:
                    // CURRENT_USER, SESSION_USER, SYSTEM_USER and USER all give the fixed name dbo
                    // here, while SQL Server returns the actual login or user name.
                    return p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? new Expr("ts_getdate()", Ty.DateTime) : Lit("dbo", Ty.Str(128));
                default: throw Unsupported(e);
            }
        }

        Expr Column(MultiPartIdentifier id)
        {
            var ids = id.Identifiers;
            string col = ids[^1].Value, q = ids.Count > 1 ? ids[^2].Value : null;
            bool qualifierFound = false;
            for (var x = sc; x != null; x = x.Up)
            {
                Src hit = null; Col hc = null;
                foreach (var src in x.Srcs)
                {
                    if (q != null && !Eq(src.Alias, q)) continue;
                    qualifierFound = true;
                    var c = src.Cols.Find(c => Eq(c.Name, col));
                    if (c == null) continue;
                    if (hit != null) throw new SqlFail(209, $"Ambiguous column name '{col}'.");
                    hit = src; hc = c;
                }
                if (hit != null) return new Expr($"{Q(hit.Alias)}.{Q(hc.Sql)}", hc.Type);
            }
            throw q == null || qualifierFound ? new SqlFail(207, $"Invalid column name '{col}'.")
                : new SqlFail(4104, $"The multi-part identifier \"{string.Join(".", ids.Select(i => i.Value))}\" could not be bound.");
        }

        Expr Case(List<(Func<string> When, ScalarExpression Then)> whens, ScalarExpression els)
        {
            var thens = whens.Select(w => X(w.Then)).ToList();
            var e = els == null ? null : X(els);
            var t = Ty.Unify(thens.Select(x => x.Type).Append(e?.Type));
            string sql = string.Concat(whens.Select((w, i) => $" WHEN {w.When()} THEN {Coerce(thens[i], t).Sql}"));
            return new Expr($"(CASE{sql}{(e == null ? "" : " ELSE " + Coerce(e, t).Sql)} END)", t);
        }

        /// <summary>A conversion to type 'to': nothing where SQLite holds both alike, folded for
        /// constants, else a call of ts_conv. Explicit ones (CAST/CONVERT) also truncate and round.</summary>
        public Expr Coerce(Expr e, Ty to, int style = 0, bool expl = false)
        {
            if (to == null) return e;
            if (e.Type == null) return new Expr(e.Sql, to) { Const = e.Const, Val = e.Val };
            char a = e.Type.Cls, b = to.Cls;
            bool same = a == b && (!expl || "ifgx".Contains(a) || a == 's' && (to.Len < 0 || e.Type.Len > 0 && e.Type.Len <= to.Len) || a == 't' && to.T == SqlType.DateTime)
                || "ib".Contains(a) && "if".Contains(b) || a == 'i' && b == 'd' || !expl && "fd".Contains(a) && "fd".Contains(b);
            if (same) return new Expr(e.Sql, to) { Const = e.Const, Val = e.Val };
            if (e.Const)
                try { return Lit(Conv.To(e.Val, e.Type, to, style), to); }
                catch (SqlFail) { }
            return new Expr($"ts_conv({e.Sql}, {e.Type.Code}, {to.Code}, {style})", to);
        }

        Expr AsStr(Expr e) => e.Type == null || e.Type.IsStr ? e : Coerce(e, Ty.Str(e.Type.Cls == 't' ? 30 : 40, false));

        public string Cmp(Expr a, string op, Expr b)
        {
            var t = Ty.Unify(a.Type, b.Type);
            if (t != null)
            {
                if (a.Type != null && a.Type.Broad != t.Broad) a = Coerce(a, t);
                if (b.Type != null && b.Type.Broad != t.Broad) b = Coerce(b, t);
            }
            return $"({a.Sql} {op} {b.Sql}{(t?.IsStr == true ? " COLLATE CI" : "")})";
        }

        public Expr Arith(Expr a, BinaryExpressionType op, Expr b)
        {
            if (op == BinaryExpressionType.Add && a.Type?.IsStr != false && b.Type?.IsStr != false && (a.Type ?? b.Type) != null)
            {
                var u = Ty.Unify(a.Type, b.Type);
                int la = a.Type?.Len ?? 0, lb = b.Type?.Len ?? 0;
                return new Expr($"({a.Sql} || {b.Sql})", new Ty(u.T, la < 0 || lb < 0 || la + lb > 8000 ? -1 : la + lb));
            }
            if ((a.Type?.Cls == 't' || b.Type?.Cls == 't') && op is BinaryExpressionType.Add or BinaryExpressionType.Subtract && a.Type?.Cls != b.Type?.Cls)
            {
                var (d, n) = a.Type?.Cls == 't' ? (a, b) : (b, a);
                n = Coerce(n, Ty.Float);
                return new Expr($"ts_dateadd('days', {(op == BinaryExpressionType.Subtract ? "-" : "")}({n.Sql}), {d.Sql})", d.Type);
            }
            var t = Ty.Unify(a.Type, b.Type) ?? Ty.Int;
            if (!"ibfd".Contains(t.Cls)) throw new SqlFail(8117, $"Operand data type {t.Name} is invalid for {op.ToString().ToLowerInvariant()} operator.");
            if (t.T == SqlType.Decimal)
            {
                static (int P, int S) Ps(Expr x) => x.Val is long l ? (Math.Abs(l).ToString().Length, 0) : x.Type?.T switch
                {
                    SqlType.Decimal => (x.Type.P, x.Type.S), SqlType.Money => (19, 4), SqlType.BigInt => (19, 0), SqlType.Int => (10, 0), _ => (5, 0)
                };
                var ((p1, s1), (p2, s2)) = (Ps(a), Ps(b));
                var (p, s) = op switch
                {
                    BinaryExpressionType.Multiply => (p1 + p2 + 1, s1 + s2),
                    BinaryExpressionType.Divide => (p1 - s1 + s2 + Math.Max(6, s1 + p2 + 1), Math.Max(6, s1 + p2 + 1)),
                    _ => (Math.Max(s1, s2) + Math.Max(p1 - s1, p2 - s2) + 1, Math.Max(s1, s2))
                };
                if (p > 38) s = Math.Max(Math.Min(s, 6), s - (p - 38));
                t = new Ty(SqlType.Decimal, 0, (byte)Math.Min(p, 38), (byte)s);
            }
            a = Coerce(a, t); b = Coerce(b, t);
            bool isInt = "ib".Contains(t.Cls);
            string sql = op switch
            {
                BinaryExpressionType.Add => $"({a.Sql} + {b.Sql})", BinaryExpressionType.Subtract => $"({a.Sql} - {b.Sql})",
                BinaryExpressionType.Multiply => $"({a.Sql} * {b.Sql})",
                BinaryExpressionType.Divide => $"ts_div({a.Sql}, {b.Sql}, {(isInt ? 1 : 0)})", BinaryExpressionType.Modulo => $"ts_mod({a.Sql}, {b.Sql}, {(isInt ? 1 : 0)})",
                BinaryExpressionType.BitwiseAnd => $"({a.Sql} & {b.Sql})", BinaryExpressionType.BitwiseOr => $"({a.Sql} | {b.Sql})",
                BinaryExpressionType.BitwiseXor => $"(({a.Sql} | {b.Sql}) - ({a.Sql} & {b.Sql}))",
                _ => throw new SqlFail(40000, $"This SQL Server stand-in does not support the operator {op}.")
            };
            return new Expr(sql, t.T == SqlType.Bit && op is not (BinaryExpressionType.BitwiseAnd or BinaryExpressionType.BitwiseOr or BinaryExpressionType.BitwiseXor) ? Ty.Int : t);
        }

        public static BinaryExpressionType Op(AssignmentKind k) => k switch
        {
            AssignmentKind.AddEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
            AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, AssignmentKind.DivideEquals => BinaryExpressionType.Divide,
            AssignmentKind.ModEquals => BinaryExpressionType.Modulo, _ => throw new SqlFail(40000, $"This SQL Server stand-in does not support {k}.")
        };

        /// <summary>The value a SET or SELECT assigns to a variable (@v = e, or @v += e and the like).</summary>
        public Expr Assignment(VariableReference v, ScalarExpression e, AssignmentKind k) => k == AssignmentKind.Equals ? X(e) : Arith(X(v), Op(k), X(e));

        Expr Fn(string name, Ty t, params Expr[] args) => new($"{name}({string.Join(", ", args.Select(a => a.Sql))})", t);

        Expr Function(FunctionCall fc)
        {
            // Windowed aggregates and ranking functions (OVER) are rejected here, though SQL
            // Server supports them.
            if (fc.OverClause != null || fc.CallTarget != null) throw Unsupported((TSqlFragment)fc.OverClause ?? fc.CallTarget);
            string name = fc.FunctionName.Value.ToUpperInvariant();
            var ps = fc.Parameters;
            Expr P(int i) => X(ps[i]);
            string Part() => Functions.Part(ps[0] switch
            {
                ColumnReferenceExpression c => c.MultiPartIdentifier.Identifiers[^1].Value, IdentifierLiteral l => l.Value, var x => Conv.To(X(x).Val, null, Ty.NMax) as string ?? ""
            });
            Expr Date(int i) => Coerce(P(i), Ty.DateTime);
            bool distinct = fc.UniqueRowFilter == UniqueRowFilter.Distinct;
            switch (name)
            {
                case "COUNT":
                case "COUNT_BIG":
                    {
                        var t = name == "COUNT" ? Ty.Int : Ty.BigInt;
                        if (ps.Count == 1 && ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard }) return new Expr("count(*)", t);
                        return new Expr($"count({(distinct ? "DISTINCT " : "")}{Ci(P(0))})", t);
                    }
                case "SUM":
                case "AVG":
                    {
                        var x = P(0);
                        if (x.Type == null || !"ibfd".Contains(x.Type.Cls)) x = Coerce(x, Ty.Float);
                        var t = x.Type.Cls switch
                        {
                            'f' => Ty.Float, 'd' => new Ty(x.Type.T, 0, 38, name == "AVG" ? Math.Max((byte)6, x.Type.S) : x.Type.S),
                            _ => x.Type.T == SqlType.BigInt ? Ty.BigInt : Ty.Int
                        };
                        string sql = $"{name.ToLowerInvariant()}({(distinct ? "DISTINCT " : "")}{x.Sql})";
                        return new Expr(name == "AVG" && t.Cls == 'i' ? $"CAST({sql} AS INTEGER)" : sql, t);
                    }
                case "MIN":
                case "MAX": { var x = P(0); return new Expr($"{name.ToLowerInvariant()}({Ci(x)})", x.Type); }
                case "ISNULL": { var a = P(0); var b = P(1); var t = a.Type ?? b.Type; return new Expr($"ifnull({a.Sql}, {Coerce(b, t).Sql})", t); }
                // SYSDATETIME is typed datetime here, while SQL Server returns datetime2(7).
                case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": return new Expr("ts_getdate()", Ty.DateTime);
                case "GETUTCDATE": case "SYSUTCDATETIME": return new Expr("ts_getutcdate()", Ty.DateTime);
                case "NEWID": return new Expr("ts_newid()", Ty.Guid);
                case "DATEADD": { var d = P(2); return Fn("ts_dateadd", d.Type?.Cls == 't' ? d.Type : Ty.DateTime, Lit(Part(), null), Coerce(P(1), Ty.Int), Date(2)); }
                case "DATEDIFF": return Fn("ts_datediff", Ty.Int, Lit(Part(), null), Date(1), Date(2));
                case "DATEPART": return Fn("ts_datepart", Ty.Int, Lit(Part(), null), Date(1));
                case "DATENAME": return Fn("ts_datename", Ty.Str(30), Lit(Part(), null), Date(1));
                case "YEAR": case "MONTH": case "DAY": return Fn("ts_datepart", Ty.Int, Lit(name.ToLowerInvariant(), null), Date(0));
                case "EOMONTH": return Fn("ts_eomonth", Ty.Date, ps.Count > 1 ? new[] { Date(0), P(1) } : new[] { Date(0) });
                case "LEN": return Fn("ts_len", Ty.Int, AsStr(P(0)));
                case "DATALENGTH": { var x = P(0); return Fn("ts_datalength", Ty.Int, x, Lit(x.Type?.Unicode == true ? 1L : x.Type?.T is SqlType.BigInt or SqlType.DateTime or SqlType.Float ? 2L : 0L, null)); }
                case "SUBSTRING": { var x = P(0); if (x.Type?.Cls != 'x') x = AsStr(x); return Fn("ts_substring", x.Type, x, P(1), P(2)); }
                case "CHARINDEX": case "PATINDEX": return Fn("ts_" + name.ToLowerInvariant(), Ty.Int, ps.Select(p => AsStr(X(p))).ToArray());
                case "REPLACE": { var x = P(0); return Fn("ts_replace", x.Type?.Unicode == true ? Ty.Str(4000) : Ty.Str(8000, false), AsStr(x), AsStr(P(1)), AsStr(P(2))); }
                case "REPLICATE": { var x = AsStr(P(0)); return Fn("ts_replicate", Ty.Str(-1, x.Type?.Unicode == true), x, P(1)); }
                case "SPACE": return Fn("ts_space", Ty.Str(8000, false), P(0));
                case "LTRIM": case "RTRIM": case "TRIM": { var x = AsStr(P(0)); return Fn(name.ToLowerInvariant(), x.Type, x); }
                case "UPPER": case "LOWER": case "REVERSE": { var x = AsStr(P(0)); return Fn("ts_" + name.ToLowerInvariant(), x.Type, x); }
                case "STR": return Fn("ts_str", Ty.Str(ps.Count > 1 && P(1).Val is long l ? (int)l : 10, false), ps.Select(X).ToArray());
                case "QUOTENAME": return Fn("ts_quotename", Ty.Str(258), ps.Select(p => AsStr(X(p))).ToArray());
                case "CONCAT": return new Expr($"({string.Join(" || ", ps.Select(p => $"ifnull({AsStr(X(p)).Sql}, '')"))})", Ty.Str(-1));
                case "ROUND": { var x = P(0); return Fn("ts_round", x.Type, ps.Select(X).ToArray()); }
                case "ABS": { var x = P(0); return Fn("abs", x.Type, x); }
                case "FLOOR": case "CEILING": case "SIGN": case "POWER": { var x = P(0); return Fn("ts_" + name.ToLowerInvariant(), x.Type, ps.Select(X).ToArray()); }
                case "SQRT": return Fn("ts_sqrt", Ty.Float, Coerce(P(0), Ty.Float));
                case "ISNUMERIC": return Fn("ts_isnumeric", Ty.Int, P(0));
                case "ISDATE": return Fn("ts_isdate", Ty.Int, AsStr(P(0)));
                case "OBJECT_ID":
                    {
                        string type = ps.Count > 1 ? $" AND type = upper(trim({AsStr(P(1)).Sql}))" : "";
                        return new Expr($"(SELECT rowid FROM __objects WHERE name = ts_objname({AsStr(P(0)).Sql}){type})", Ty.Int);
                    }
                // DB_NAME ignores any database id argument and always gives the current database,
                // while SQL Server returns the name of the database whose id is given.
                case "DB_NAME": return Lit(s.Database, Ty.Str(128));
                // SCOPE_IDENTITY and IDENT_CURRENT both give @@IDENTITY here. IDENT_CURRENT
                // ignores its table argument, while SQL Server returns the last identity value
                // generated for the named table, and SCOPE_IDENTITY is limited to the current
                // scope.
                case "SCOPE_IDENTITY": case "IDENT_CURRENT": return X(new GlobalVariableExpression { Name = "@@IDENTITY" });
                // These functions give the fixed name dbo here, while SQL Server returns the name
                // of the actual login or user.
                case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME": case "CURRENT_USER": return Lit("dbo", Ty.Str(128));
                // HOST_NAME and APP_NAME give a fixed value here, while SQL Server reports the
                // client workstation and the application name.
                case "HOST_NAME": case "APP_NAME": return Lit("", Ty.Str(128));
                default: throw new SqlFail(195, $"'{fc.FunctionName.Value}' is not a recognized built-in function name.");
            }
        }

        // ---------- predicates ----------

        static string Op(BooleanComparisonType t) => t switch
        {
            BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
            BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
            BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=",
            BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
            _ => throw new SqlFail(40000, $"This SQL Server stand-in does not support the comparison {t}.")
        };

        public string B(BooleanExpression b)
        {
            switch (b)
            {
                case BooleanComparisonExpression c: return Cmp(X(c.FirstExpression), Op(c.ComparisonType), X(c.SecondExpression));
                case BooleanBinaryExpression bb:
                    return $"({B(bb.FirstExpression)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {B(bb.SecondExpression)})";
                case BooleanNotExpression n: return $"(NOT {B(n.Expression)})";
                case BooleanParenthesisExpression p: return B(p.Expression);
                case BooleanIsNullExpression n: return $"({X(n.Expression).Sql} IS {(n.IsNot ? "NOT " : "")}NULL)";
                case LikePredicate l:
                    {
                        string esc = l.EscapeExpression == null ? "" : ", " + AsStr(X(l.EscapeExpression)).Sql;
                        return $"({(l.NotDefined ? "NOT " : "")}ts_like({AsStr(X(l.FirstExpression)).Sql}, {AsStr(X(l.SecondExpression)).Sql}{esc}))";
                    }
                case ExistsPredicate e: return $"(EXISTS ({Query(e.Subquery.QueryExpression).Sql}))";
                case BooleanTernaryExpression t:
                    {
                        var x = X(t.FirstExpression);
                        string sql = $"({Cmp(x, ">=", X(t.SecondExpression))} AND {Cmp(x, "<=", X(t.ThirdExpression))})";
                        return t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? $"(NOT {sql})" : sql;
                    }
                case InPredicate i:
                    {
                        var x = X(i.Expression);
                        string not = i.NotDefined ? "NOT " : "", list;
                        Ty t;
                        if (i.Subquery != null)
                        {
                            var q = Query(i.Subquery.QueryExpression);
                            var qt = q.Cols[0].E.Type;
                            t = Ty.Unify(x.Type, qt);
                            list = qt != null && qt.Broad != t.Broad ? $"SELECT ts_conv(c0, {qt.Code}, {t.Code}, 0) FROM ({q.Sql})" : q.Sql;
                        }
                        else
                        {
                            var vals = i.Values.Select(X).ToList();
                            t = Ty.Unify(vals.Select(v => v.Type).Append(x.Type));
                            list = string.Join(", ", vals.Select(v => v.Type != null && v.Type.Broad != t.Broad ? Coerce(v, t).Sql : v.Sql));
                        }
                        if (x.Type != null && x.Type.Broad != t.Broad) x = Coerce(x, t);
                        return $"({(t?.IsStr == true ? $"({x.Sql}) COLLATE CI" : x.Sql)} {not}IN ({list}))";
                    }
                default: throw Unsupported(b);
            }
        }

        // ---------- queries ----------

        public Query Query(QueryExpression q)
        {
            switch (q)
            {
                case QuerySpecification qs: return Spec(qs);
                case QueryParenthesisExpression p: return Query(p.QueryExpression);
                case BinaryQueryExpression bq:
                    {
                        var l = Query(bq.FirstQueryExpression); var r = Query(bq.SecondQueryExpression);
                        if (l.Cols.Count != r.Cols.Count)
                            throw new SqlFail(205, "All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.");
                        string op = bq.BinaryQueryExpressionType switch
                        {
                            BinaryQueryExpressionType.Union => bq.All ? "UNION ALL" : "UNION", BinaryQueryExpressionType.Except => "EXCEPT", _ => "INTERSECT"
                        };
                        var cols = l.Cols.Select((c, i) => (c.Name, new Expr("c" + i, Ty.Unify(c.E.Type, r.Cols[i].E.Type)), (SelectSetVariable)null)).ToList();
                        string sql = $"{(l.Kind == 2 ? $"SELECT * FROM ({l.Sql})" : l.Sql)} {op} {(r.Kind != 0 ? $"SELECT * FROM ({r.Sql})" : r.Sql)}";
                        var order = new List<string>();
                        foreach (var o in bq.OrderByClause?.OrderByElements ?? (IList<ExpressionWithSortOrder>)Array.Empty<ExpressionWithSortOrder>())
                        {
                            int k = o.Expression is IntegerLiteral il ? int.Parse(il.Value) - 1
                                : o.Expression is ColumnReferenceExpression c ? cols.FindIndex(x => Eq(x.Name, c.MultiPartIdentifier.Identifiers[^1].Value)) : -1;
                            if (k < 0 || k >= cols.Count) throw new SqlFail(104, "ORDER BY items must appear in the select list if the statement contains a UNION, INTERSECT or EXCEPT operator.");
                            order.Add($"{k + 1}{(o.SortOrder == SortOrder.Descending ? " DESC" : "")}");
                        }
                        return new Query { Sql = sql + (order.Count > 0 ? " ORDER BY " + string.Join(", ", order) : ""), Cols = cols, Kind = order.Count > 0 ? 2 : 1 };
                    }
                default: throw Unsupported(q);
            }
        }

        Query Spec(QuerySpecification qs)
        {
            // OFFSET/FETCH, FOR XML/JSON and WINDOW clauses are rejected here, though SQL Server
            // supports them.
            if (qs.OffsetClause != null || qs.ForClause != null || qs.WindowClause != null) throw Unsupported((TSqlFragment)qs.OffsetClause ?? (TSqlFragment)qs.ForClause ?? qs.WindowClause);
            var outer = sc;
            sc = new Scope { Up = outer };
            try
            {
                string from = qs.FromClause == null ? "" : " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(From));
                var cols = new List<(string Name, Expr E, SelectSetVariable Var)>();
                foreach (var el in qs.SelectElements)
                    switch (el)
                    {
                        case SelectStarExpression st:
                            {
                                string qual = st.Qualifier?.Identifiers[^1].Value;
                                var srcs = sc.Srcs.Where(x => qual == null || Eq(x.Alias, qual)).ToList();
                                if (srcs.Count == 0)
                                    throw qual == null ? new SqlFail(263, "Must specify table to select from.")
                                        : new SqlFail(4104, $"The multi-part identifier \"{string.Join(".", st.Qualifier.Identifiers.Select(i => i.Value))}\" could not be bound.");
                                foreach (var x in srcs)
                                    foreach (var c in x.Cols) cols.Add((c.Name, new Expr($"{Q(x.Alias)}.{Q(c.Sql)}", c.Type), null));
                                break;
                            }
                        case SelectScalarExpression se:
                            {
                                var inner = se.Expression;
                                while (inner is ParenthesisExpression pe) inner = pe.Expression;
                                cols.Add((se.ColumnName?.Value ?? (inner as ColumnReferenceExpression)?.MultiPartIdentifier.Identifiers[^1].Value ?? "", X(se.Expression), null));
                                break;
                            }
                        case SelectSetVariable sv:
                            // SQL Server allows a SELECT with a FROM clause to assign a variable
                            // from its own earlier value row by row, for example @s = @s + name.
                            // This stub rejects that, and a SELECT without FROM still works.
                            if (qs.FromClause != null && (sv.AssignmentKind != AssignmentKind.Equals || Uses(sv.Expression, sv.Variable.Name)))
                                throw new SqlFail(40000, "This SQL Server stand-in does not support accumulating a variable over the rows of a SELECT.");
                            cols.Add((sv.Variable.Name, Assignment(sv.Variable, sv.Expression, sv.AssignmentKind), sv));
                            break;
                        default: throw Unsupported(el);
                    }
                string where = qs.WhereClause?.SearchCondition is { } w ? " WHERE " + B(w) : "";
                string group = "";
                if (qs.GroupByClause != null)
                    group = " GROUP BY " + string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g =>
                        g is ExpressionGroupingSpecification eg ? Ci(X(eg.Expression)) : throw Unsupported(g)));
                string having = qs.HavingClause == null ? "" : " HAVING " + B(qs.HavingClause.SearchCondition);
                var order = new List<string>();
                foreach (var o in qs.OrderByClause?.OrderByElements ?? (IList<ExpressionWithSortOrder>)Array.Empty<ExpressionWithSortOrder>())
                {
                    string sql;
                    int k = o.Expression is ColumnReferenceExpression { MultiPartIdentifier.Count: 1 } c
                        ? cols.FindIndex(x => x.Var == null && Eq(x.Name, c.MultiPartIdentifier.Identifiers[0].Value)) : -1;
                    if (o.Expression is IntegerLiteral il) sql = il.Value;
                    else if (k >= 0) sql = "c" + k;
                    else sql = Ci(X(o.Expression));
                    order.Add(sql + (o.SortOrder == SortOrder.Descending ? " DESC" : ""));
                }
                string limit = "";
                if (qs.TopRowFilter != null)
                {
                    // TOP n PERCENT is rejected here, though SQL Server supports it.
                    if (qs.TopRowFilter.Percent) throw Unsupported(qs.TopRowFilter);
                    limit = " LIMIT " + Coerce(X(qs.TopRowFilter.Expression), Ty.BigInt).Sql;
                }
                string list = string.Join(", ", cols.Select((c, i) => $"{Ci(c.E)} AS c{i}"));
                string sqlText = $"SELECT {(qs.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "")}{list}{from}{where}{group}{having}"
                    + (order.Count > 0 ? " ORDER BY " + string.Join(", ", order) : "") + limit;
                return new Query { Sql = sqlText, Cols = cols, Kind = order.Count > 0 || limit != "" ? 2 : 0 };
            }
            finally { sc = outer; }
        }

        sealed class VarUse : TSqlFragmentVisitor
        {
            public string Name; public bool Found;
            public override void Visit(VariableReference v) => Found |= Eq(v.Name, Name);
        }

        static bool Uses(TSqlFragment x, string name) { var v = new VarUse { Name = name }; x.Accept(v); return v.Found; }

        /// <summary>Adds the sources of a FROM item to the current scope and gives its SQL.</summary>
        public string From(TableReference t)
        {
            switch (t)
            {
                case NamedTableReference n: return Named(n.SchemaObject, n.Alias?.Value);
                case QualifiedJoin j:
                    {
                        string kind = j.QualifiedJoinType switch
                        {
                            QualifiedJoinType.LeftOuter => "LEFT ", QualifiedJoinType.RightOuter => "RIGHT ", QualifiedJoinType.FullOuter => "FULL ", _ => ""
                        };
                        string l = From(j.FirstTableReference), r = From(j.SecondTableReference);
                        return $"{l} {kind}JOIN {r} ON {B(j.SearchCondition)}";
                    }
                // Only CROSS JOIN is translated among the unqualified joins, so CROSS APPLY and
                // OUTER APPLY fall through to Unsupported, though SQL Server runs them.
                case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                    return $"{From(u.FirstTableReference)} CROSS JOIN {From(u.SecondTableReference)}";
                case JoinParenthesisTableReference p: return "(" + From(p.Join) + ")";
                case QueryDerivedTable d:
                    {
                        var q = Query(d.QueryExpression);
                        return Derived(q, d.Alias.Value, d.Columns);
                    }
                default: throw Unsupported(t);
            }
        }

        string Derived(Query q, string alias, IList<Identifier> names)
        {
            sc.Srcs.Add(new Src
            {
                Alias = alias, Name = alias,
                Cols = q.Cols.Select((c, i) => new Col { Name = names?.Count > i ? names[i].Value : c.Name, Sql = "c" + i, Type = c.E.Type }).ToList()
            });
            return $"({q.Sql}) AS {Q(alias)}";
        }

        public string Named(SchemaObjectName so, string alias)
        {
            string name = so.BaseIdentifier.Value;
            alias ??= name;
            if (Eq(so.SchemaIdentifier?.Value, "sys")) return Derived(s.Engine.SysView(name) ?? throw Invalid(so), alias, null);
            if (so.DatabaseIdentifier != null && !Eq(so.DatabaseIdentifier.Value, s.Database)) throw Invalid(so);
            var o = s.Obj(name) ?? throw Invalid(so);
            if (o.Def is TableMeta m)
            {
                sc.Srcs.Add(new Src { Alias = alias, Name = m.Name, Table = m, Cols = m.Cols.Select(c => new Col { Name = c.Name, Sql = c.Name, Type = c.Type }).ToList() });
                return $"{Q(m.Name)} AS {Q(alias)}";
            }
            if (o.Def is ViewStatementBody v)
            {
                var saved = sc;
                sc = null;
                var q = Query(v.SelectStatement.QueryExpression);
                sc = saved;
                return Derived(q, alias, v.Columns);
            }
            throw Invalid(so);
        }

        static SqlFail Invalid(SchemaObjectName so) => new(208, $"Invalid object name '{string.Join(".", so.Identifiers.Select(i => i.Value))}'.");

        /// <summary>The target of an UPDATE or DELETE: its table and, with a FROM clause, the FROM
        /// (the target joined in when it is not there) and the alias that stands for the target.</summary>
        public (TableMeta Table, string From, string Alias) Target(TableReference target, FromClause from)
        {
            if (target is not NamedTableReference n) throw Unsupported(target);
            sc = new Scope();
            string name = n.SchemaObject.BaseIdentifier.Value;
            if (from == null)
            {
                Named(n.SchemaObject, n.Alias?.Value);
                var src = sc.Srcs[0];
                return (src.Table ?? throw Invalid(n.SchemaObject), null, src.Alias);
            }
            string fsql = string.Join(", ", from.TableReferences.Select(From));
            var hit = n.SchemaObject.Count == 1 ? sc.Srcs.Find(x => Eq(x.Alias, name)) : null;
            hit ??= sc.Srcs.Find(x => x.Table != null && Eq(x.Name, name) && Eq(x.Alias, x.Name));
            if (hit == null)
            {
                fsql = Named(n.SchemaObject, n.Alias?.Value) + ", " + fsql;
                hit = sc.Srcs[^1];
            }
            return (hit.Table ?? throw Invalid(n.SchemaObject), fsql, hit.Alias);
        }
    }
}
