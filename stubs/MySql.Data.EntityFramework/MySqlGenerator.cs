// Stand-in for the SQL generation of the MySQL EF6 provider (MySql.Data.EntityFramework, not
// served): writes MySQL text for EF query, insert/update/delete and function command trees.
//
// Each relational node of a query becomes a SELECT over tables or nested SELECTs aliased by the
// tree's variable names; a node is merged into the SELECT of its input when that keeps its
// meaning (MariaDB does not let a derived table refer to an outer row, so correlated subqueries
// must stay flat). Row-typed values (entities, join rows) are flattened into columns; a Val
// tracks which column holds which member. The sort of a nested SELECT is carried upwards in
// hidden "_oN" columns so that the outer SELECT can order again.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;

namespace MySql.Data.MySqlClient
{
    internal sealed class MySqlGenerator
    {
        // A value: a SQL scalar (Sql) or a structured value (Members, by member name).
        private sealed class Val
        {
            public string Sql;
            public List<KeyValuePair<string, Val>> Members;

            public Val Member(string name)
            {
                foreach (var m in Members)
                    if (m.Key == name) return m.Value;
                throw new NotSupportedException("No member " + name + ".");
            }

            public string FirstLeaf() => Members == null ? Sql : Members[0].Value.FirstLeaf();
        }

        // One SELECT: Exprs are the output values written over From; Order the sort keys.
        private sealed class Stmt
        {
            public bool Distinct, Grouped, Joined;
            public string From, Where, GroupBy, Limit;
            public Val Exprs;
            public List<KeyValuePair<string, bool>> Order; // expression, ascending?
        }

        public readonly List<MySqlParameter> Parameters = new List<MySqlParameter>();
        private readonly Dictionary<string, Val> _vars = new Dictionary<string, Val>();
        private int _names;
        private bool _dml; // values of insert/update/delete trees go in parameters

        public string Generate(DbCommandTree tree, out CommandType commandType)
        {
            commandType = CommandType.Text;
            switch (tree)
            {
                case DbQueryCommandTree q:
                    return Sql(Rel(q.Query), false, out _, out _);
                case DbInsertCommandTree i:
                    return Insert(i);
                case DbUpdateCommandTree u:
                    return Update(u);
                case DbDeleteCommandTree d:
                    return Delete(d);
                case DbFunctionCommandTree f:
                    return Call(f);
            }
            throw new NotSupportedException("Command tree " + tree.GetType().Name + " is not supported.");
        }

        // ---------------------------------------------------------------- names and types

        private static string Quote(string name) => "`" + name.Replace("`", "``") + "`";

        private string NewName(string prefix) => prefix + (++_names);

        private static PrimitiveTypeKind? Kind(TypeUsage t) =>
            t.EdmType is PrimitiveType p ? p.PrimitiveTypeKind : (PrimitiveTypeKind?) null;

        private static bool IsInteger(TypeUsage t)
        {
            switch (Kind(t))
            {
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16:
                case PrimitiveTypeKind.Int32:
                case PrimitiveTypeKind.Int64:
                    return true;
            }
            return false;
        }

        private static string TableName(EntitySetBase set) => Quote(set.Table ?? set.Name);

        // ---------------------------------------------------------------- scoped variables

        private IDisposable Scope(params KeyValuePair<string, Val>[] vars)
        {
            var old = new List<KeyValuePair<string, Val>>();
            foreach (var v in vars)
            {
                old.Add(new KeyValuePair<string, Val>(v.Key, _vars.TryGetValue(v.Key, out var o) ? o : null));
                _vars[v.Key] = v.Value;
            }
            return new Restore(() =>
            {
                foreach (var o in old)
                    if (o.Value == null) _vars.Remove(o.Key);
                    else _vars[o.Key] = o.Value;
            });
        }

        private sealed class Restore : IDisposable
        {
            private readonly Action _a;
            public Restore(Action a) { _a = a; }
            public void Dispose() => _a();
        }

        private static KeyValuePair<string, Val> Var(string name, Val v) => new KeyValuePair<string, Val>(name, v);

        // ---------------------------------------------------------------- relational nodes

        // Columns of the output become "sql AS `col`"; the shape keeps the column names.
        private static Val Flatten(Val v, string name, List<string> select, HashSet<string> used)
        {
            if (v.Members == null)
            {
                var col = name;
                for (var i = 1; used.Contains(col.ToLowerInvariant()) || col.Length > 60; i++)
                    col = (name.Length > 50 ? name.Substring(0, 50) : name) + i;
                used.Add(col.ToLowerInvariant());
                select.Add(v.Sql + " AS " + Quote(col));
                return new Val { Sql = col };
            }
            var r = new Val { Members = new List<KeyValuePair<string, Val>>() };
            foreach (var m in v.Members)
                r.Members.Add(Var(m.Key, Flatten(m.Value, m.Key, select, used)));
            return r;
        }

        // The text of a SELECT; with hidden, its sort keys are output too (as "_oN" columns) so
        // that an outer SELECT can keep the order.
        private string Sql(Stmt s, bool hidden, out Val shape, out List<KeyValuePair<string, bool>> hiddenOrder)
        {
            var select = new List<string>();
            shape = Flatten(s.Exprs, "C1", select, new HashSet<string>());
            if (select.Count == 0) select.Add("1 AS `C1`");
            hiddenOrder = null;
            if (hidden && s.Order != null)
            {
                hiddenOrder = new List<KeyValuePair<string, bool>>();
                foreach (var o in s.Order)
                {
                    var col = NewName("_o");
                    select.Add(o.Key + " AS " + Quote(col));
                    hiddenOrder.Add(new KeyValuePair<string, bool>(col, o.Value));
                }
            }
            var sb = new StringBuilder("SELECT ");
            if (s.Distinct) sb.Append("DISTINCT ");
            sb.Append(string.Join(", ", select));
            if (s.From != null) sb.Append(" FROM ").Append(s.From);
            if (s.Where != null) sb.Append(" WHERE ").Append(s.Where);
            if (s.GroupBy != null) sb.Append(" GROUP BY ").Append(s.GroupBy);
            if (s.Order != null && s.Order.Count > 0)
                sb.Append(" ORDER BY ").Append(string.Join(", ", s.Order.Select(o => o.Key + (o.Value ? " ASC" : " DESC"))));
            if (s.Limit != null) sb.Append(" LIMIT ").Append(s.Limit);
            return sb.ToString();
        }

        // The value of an output row read through a FROM alias.
        private static Val Bind(string alias, Val shape)
        {
            if (shape.Members == null) return new Val { Sql = Quote(alias) + "." + Quote(shape.Sql) };
            return new Val { Members = shape.Members.Select(m => Var(m.Key, Bind(alias, m.Value))).ToList() };
        }

        private static string And(string a, string b) => a == null ? b : b == null ? a : "(" + a + " AND " + b + ")";

        // The input of a node under an alias. A table is read directly; a nested SELECT is merged
        // into the node when that keeps its meaning (so a reference to an outer row can stay in
        // a subquery's own WHERE, which MariaDB needs), else read as a derived table. A
        // projection may take over grouping and limits; other nodes only plain filtered inputs.
        private Stmt From(DbExpression e, string alias, bool projection)
        {
            if (e is DbScanExpression scan)
            {
                var set = scan.Target;
                var q = set.DefiningQuery;
                return new Stmt
                {
                    From = (string.IsNullOrEmpty(q) ? TableName(set) : "(" + q + ")") + " AS " + Quote(alias),
                    Exprs = new Val { Members = set.ElementType.Members.OfType<EdmProperty>()
                        .Select(p => Var(p.Name, new Val { Sql = Quote(alias) + "." + Quote(p.Name) })).ToList() }
                };
            }
            var s = Rel(e);
            if (!s.Distinct && (projection || (!s.Grouped && s.Limit == null)))
                return s;
            var sql = Sql(s, s.Order != null, out var shape, out var hidden);
            return new Stmt
            {
                From = "(" + sql + ") AS " + Quote(alias),
                Exprs = Bind(alias, shape),
                Order = hidden?.Select(o => new KeyValuePair<string, bool>(Quote(alias) + "." + Quote(o.Key), o.Value)).ToList()
            };
        }

        private Stmt Sorted(DbExpressionBinding b, IList<DbSortClause> keys)
        {
            var s = From(b.Expression, b.VariableName, false);
            using (Scope(Var(b.VariableName, s.Exprs)))
            {
                s.Order = new List<KeyValuePair<string, bool>>();
                foreach (var k in keys)
                {
                    var sql = S(k.Expression);
                    if (!string.IsNullOrEmpty(k.Collation)) sql += " COLLATE " + k.Collation;
                    s.Order.Add(new KeyValuePair<string, bool>(sql, k.Ascending));
                }
                return s;
            }
        }

        private Stmt Rel(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression _:
                    return From(e, NewName("Extent"), false);
                case DbFilterExpression f:
                {
                    var s = From(f.Input.Expression, f.Input.VariableName, false);
                    using (Scope(Var(f.Input.VariableName, s.Exprs)))
                        s.Where = And(s.Where, S(f.Predicate));
                    return s;
                }
                case DbProjectExpression p:
                {
                    var s = From(p.Input.Expression, p.Input.VariableName, true);
                    using (Scope(Var(p.Input.VariableName, s.Exprs)))
                        s.Exprs = V(p.Projection);
                    return s;
                }
                case DbSortExpression so:
                    return Sorted(so.Input, so.SortOrder);
                case DbSkipExpression sk:
                {
                    var s = Sorted(sk.Input, sk.SortOrder);
                    s.Limit = S(sk.Count) + ", 18446744073709551615";
                    return s;
                }
                case DbLimitExpression l:
                {
                    var s = From(l.Argument, NewName("Limit"), false);
                    s.Limit = S(l.Limit);
                    return s;
                }
                case DbDistinctExpression d:
                {
                    var s = From(d.Argument, NewName("Distinct"), false);
                    s.Distinct = true;
                    s.Order = null;
                    return s;
                }
                case DbJoinExpression j:
                {
                    string kind;
                    switch (j.ExpressionKind)
                    {
                        case DbExpressionKind.InnerJoin: kind = " INNER JOIN "; break;
                        case DbExpressionKind.LeftOuterJoin: kind = " LEFT OUTER JOIN "; break;
                        default: throw new NotSupportedException("MySQL has no FULL OUTER JOIN.");
                    }
                    var left = From(j.Left.Expression, j.Left.VariableName, false);
                    var right = From(j.Right.Expression, j.Right.VariableName, false);
                    using (Scope(Var(j.Left.VariableName, left.Exprs), Var(j.Right.VariableName, right.Exprs)))
                    {
                        // A filter of the right side goes into ON, so that a left join keeps its rows.
                        var on = And(S(j.JoinCondition), right.Where);
                        return new Stmt
                        {
                            Joined = true,
                            From = left.From + kind + Nested(right) + " ON " + on,
                            Where = left.Where,
                            Exprs = new Val { Members = new List<KeyValuePair<string, Val>>
                                { Var(j.Left.VariableName, left.Exprs), Var(j.Right.VariableName, right.Exprs) } }
                        };
                    }
                }
                case DbCrossJoinExpression cj:
                {
                    var r = new Stmt { Joined = true, Exprs = new Val { Members = new List<KeyValuePair<string, Val>>() } };
                    foreach (var input in cj.Inputs)
                    {
                        var s = From(input.Expression, input.VariableName, false);
                        r.From = r.From == null ? s.From : r.From + " CROSS JOIN " + Nested(s);
                        r.Where = And(r.Where, s.Where);
                        r.Exprs.Members.Add(Var(input.VariableName, s.Exprs));
                    }
                    return r;
                }
                case DbApplyExpression a:
                {
                    var left = From(a.Input.Expression, a.Input.VariableName, false);
                    using (Scope(Var(a.Input.VariableName, left.Exprs)))
                    {
                        var outer = a.ExpressionKind == DbExpressionKind.OuterApply;
                        var right = Rel(a.Apply.Expression);
                        Val rv;
                        if (right.Limit == "1" || (right.Grouped && right.GroupBy == null))
                        {
                            // At most one row: MySQL has no APPLY, so each of its columns is a
                            // subquery of its own (which may refer to the input row).
                            rv = Leaves(right.Exprs, leaf =>
                            {
                                var one = new Stmt { From = right.From, Where = right.Where, GroupBy = right.GroupBy,
                                                     Order = right.Order, Limit = right.Limit, Exprs = new Val { Sql = leaf } };
                                return "(" + Sql(one, false, out _, out _) + ")";
                            });
                            if (!outer)
                            {
                                var one = new Stmt { From = right.From, Where = right.Where, GroupBy = right.GroupBy,
                                                     Order = right.Order, Limit = right.Limit, Exprs = new Val { Sql = "1" } };
                                left.Where = And(left.Where, "EXISTS (" + Sql(one, false, out _, out _) + ")");
                            }
                        }
                        else
                        {
                            // Otherwise a join; this holds when it does not refer to the input row.
                            var alias = a.Apply.VariableName;
                            var sql = Sql(right, false, out var shape, out _);
                            left.From += (outer ? " LEFT OUTER JOIN " : " INNER JOIN ") + "(" + sql + ") AS " + Quote(alias) + " ON 1 = 1";
                            rv = Bind(alias, shape);
                            left.Joined = true;
                        }
                        left.Order = null;
                        left.Exprs = new Val { Members = new List<KeyValuePair<string, Val>>
                            { Var(a.Input.VariableName, left.Exprs), Var(a.Apply.VariableName, rv) } };
                        return left;
                    }
                }
                case DbGroupByExpression g:
                {
                    var b = g.Input;
                    var s = From(b.Expression, b.VariableName, false);
                    using (Scope(Var(b.VariableName, s.Exprs), Var(b.GroupVariableName, s.Exprs)))
                    {
                        var rowType = (RowType) ((CollectionType) g.ResultType.EdmType).TypeUsage.EdmType;
                        var row = new Val { Members = new List<KeyValuePair<string, Val>>() };
                        var keys = new List<string>();
                        var i = 0;
                        foreach (var k in g.Keys)
                        {
                            var sql = S(k);
                            keys.Add(sql);
                            row.Members.Add(Var(rowType.Properties[i++].Name, new Val { Sql = sql }));
                        }
                        foreach (var agg in g.Aggregates)
                            row.Members.Add(Var(rowType.Properties[i++].Name, new Val { Sql = Aggregate(agg) }));
                        s.Exprs = row;
                        s.Grouped = true;
                        s.Order = null;
                        if (keys.Count > 0) s.GroupBy = string.Join(", ", keys);
                        return s;
                    }
                }
                case DbUnionAllExpression u:
                    return SetOp(u.Left, u.Right, " UNION ALL ");
                case DbIntersectExpression it:
                    return SetOp(it.Left, it.Right, " INTERSECT ");
                case DbExceptExpression ex:
                    return SetOp(ex.Left, ex.Right, " EXCEPT ");
                // The type filter is dropped and the input's rows pass through unfiltered, with no
                // condition on their type; the MySQL provider does not return the input unfiltered
                // for such a node.
                case DbOfTypeExpression ot:
                    return Rel(ot.Argument);
                case DbNewInstanceExpression n when n.ResultType.EdmType is CollectionType:
                {
                    // A literal collection: one SELECT per element.
                    Val shape = null;
                    var parts = n.Arguments.Select(a => Sql(new Stmt { Exprs = V(a) }, false, out shape, out _)).ToList();
                    var alias = NewName("Set");
                    return new Stmt { From = "(" + string.Join(" UNION ALL ", parts) + ") AS " + Quote(alias), Exprs = Bind(alias, shape) };
                }
            }
            throw new NotSupportedException("Expression " + e.ExpressionKind + " is not supported as a set.");
        }

        private static string Nested(Stmt s) => s.Joined ? "(" + s.From + ")" : s.From;

        private static Val Leaves(Val v, Func<string, string> f) =>
            v.Members == null ? new Val { Sql = f(v.Sql) }
                : new Val { Members = v.Members.Select(m => Var(m.Key, Leaves(m.Value, f))).ToList() };

        private Stmt SetOp(DbExpression left, DbExpression right, string op)
        {
            var l = Sql(Rel(left), false, out var shape, out _);
            var r = Sql(Rel(right), false, out _, out _);
            var alias = NewName("Union");
            return new Stmt { From = "((" + l + ")" + op + "(" + r + ")) AS " + Quote(alias), Exprs = Bind(alias, shape) };
        }

        private string Aggregate(DbAggregate agg)
        {
            if (!(agg is DbFunctionAggregate fa))
                throw new NotSupportedException("Group aggregates are not supported.");
            var arg = (fa.Distinct ? "DISTINCT " : "") + S(fa.Arguments[0]);
            return AggregateSql(fa.Function.Name, arg);
        }

        private static string AggregateSql(string function, string arg)
        {
            switch (function)
            {
                case "Count":
                case "BigCount": return "COUNT(" + arg + ")";
                case "Sum": return "SUM(" + arg + ")";
                case "Max": return "MAX(" + arg + ")";
                case "Min": return "MIN(" + arg + ")";
                case "Avg": return "AVG(" + arg + ")";
                case "StDev": return "STDDEV_SAMP(" + arg + ")";
                case "StDevP": return "STDDEV_POP(" + arg + ")";
                case "Var": return "VAR_SAMP(" + arg + ")";
                case "VarP": return "VAR_POP(" + arg + ")";
            }
            throw new NotSupportedException("Aggregate " + function + " is not supported.");
        }

        // ---------------------------------------------------------------- values

        private Val V(DbExpression e)
        {
            switch (e)
            {
                case DbVariableReferenceExpression v:
                    if (_vars.TryGetValue(v.VariableName, out var val)) return val;
                    throw new NotSupportedException("Unknown variable " + v.VariableName + ".");
                case DbPropertyExpression p:
                {
                    var inst = V(p.Instance);
                    if (inst.Members == null) throw new NotSupportedException("Property " + p.Property.Name + " of a scalar.");
                    return inst.Member(p.Property.Name);
                }
                case DbNewInstanceExpression n when n.ResultType.EdmType is StructuralType st:
                {
                    var members = st is EntityType et ? et.Properties.Cast<EdmMember>().ToList()
                        : st is RowType rt ? rt.Properties.Cast<EdmMember>().ToList()
                        : st.Members.ToList();
                    var r = new Val { Members = new List<KeyValuePair<string, Val>>() };
                    for (var i = 0; i < n.Arguments.Count; i++)
                        r.Members.Add(Var(members[i].Name, V(n.Arguments[i])));
                    return r;
                }
                case DbTreatExpression t:
                    return V(t.Argument);
            }
            return new Val { Sql = Scalar(e) };
        }

        private string S(DbExpression e)
        {
            var v = V(e);
            if (v.Members != null) throw new NotSupportedException("A row value where a scalar is needed (" + e.ExpressionKind + ").");
            return v.Sql;
        }

        private string Scalar(DbExpression e)
        {
            switch (e)
            {
                case DbConstantExpression c:
                    return _dml ? Param(c) : Literal(c.Value, c.ResultType);
                case DbNullExpression _:
                    return "NULL";
                case DbParameterReferenceExpression pr:
                    return "@" + pr.ParameterName;
                case DbComparisonExpression cmp:
                {
                    string op;
                    switch (cmp.ExpressionKind)
                    {
                        case DbExpressionKind.Equals: op = " = "; break;
                        case DbExpressionKind.NotEquals: op = " <> "; break;
                        case DbExpressionKind.LessThan: op = " < "; break;
                        case DbExpressionKind.LessThanOrEquals: op = " <= "; break;
                        case DbExpressionKind.GreaterThan: op = " > "; break;
                        default: op = " >= "; break;
                    }
                    return "(" + S(cmp.Left) + op + S(cmp.Right) + ")";
                }
                case DbAndExpression and:
                    return "(" + S(and.Left) + " AND " + S(and.Right) + ")";
                case DbOrExpression or:
                    return "(" + S(or.Left) + " OR " + S(or.Right) + ")";
                case DbNotExpression not when not.Argument is DbIsEmptyExpression ie:
                    return "(EXISTS (" + Sql(Rel(ie.Argument), false, out _, out _) + "))";
                case DbNotExpression not:
                    return "(NOT " + S(not.Argument) + ")";
                case DbIsNullExpression isNull:
                    return "(" + V(isNull.Argument).FirstLeaf() + " IS NULL)";
                case DbArithmeticExpression ar:
                {
                    if (ar.ExpressionKind == DbExpressionKind.UnaryMinus) return "(-" + S(ar.Arguments[0]) + ")";
                    string op;
                    switch (ar.ExpressionKind)
                    {
                        case DbExpressionKind.Plus: op = " + "; break;
                        case DbExpressionKind.Minus: op = " - "; break;
                        case DbExpressionKind.Multiply: op = " * "; break;
                        case DbExpressionKind.Divide: op = IsInteger(ar.ResultType) ? " DIV " : " / "; break;
                        default: op = " % "; break;
                    }
                    return "(" + S(ar.Arguments[0]) + op + S(ar.Arguments[1]) + ")";
                }
                case DbLikeExpression like:
                {
                    var sql = "(" + S(like.Argument) + " LIKE " + S(like.Pattern);
                    if (!(like.Escape is DbNullExpression)) sql += " ESCAPE " + S(like.Escape);
                    return sql + ")";
                }
                case DbCaseExpression cs:
                {
                    var sb = new StringBuilder("(CASE");
                    for (var i = 0; i < cs.When.Count; i++)
                        sb.Append(" WHEN ").Append(S(cs.When[i])).Append(" THEN ").Append(S(cs.Then[i]));
                    sb.Append(" ELSE ").Append(S(cs.Else)).Append(" END)");
                    return sb.ToString();
                }
                case DbCastExpression cast:
                    return Cast(S(cast.Argument), cast.Argument.ResultType, cast.ResultType);
                case DbInExpression inx:
                    return "(" + S(inx.Item) + " IN (" + string.Join(", ", inx.List.Select(S)) + "))";
                case DbFunctionExpression f:
                    return Function(f);
                case DbElementExpression el:
                {
                    var s = Rel(el.Argument);
                    if (s.Limit == null) s.Limit = "1";
                    return "(" + Sql(s, false, out _, out _) + ")";
                }
                case DbIsEmptyExpression ie:
                    return "(NOT EXISTS (" + Sql(Rel(ie.Argument), false, out _, out _) + "))";
                case DbQuantifierExpression q:
                {
                    var s = From(q.Input.Expression, q.Input.VariableName, false);
                    using (Scope(Var(q.Input.VariableName, s.Exprs)))
                    {
                        var pred = S(q.Predicate);
                        s.Exprs = new Val { Sql = "1" };
                        s.Where = And(s.Where, q.ExpressionKind == DbExpressionKind.Any ? pred : "NOT COALESCE(" + pred + ", 0)");
                        return (q.ExpressionKind == DbExpressionKind.Any ? "(EXISTS (" : "(NOT EXISTS (") + Sql(s, false, out _, out _) + "))";
                    }
                }
                // Every type test becomes the constant 1, which is true for a row of any type
                // whatever type is tested; the MySQL provider does not answer such a test with a
                // constant.
                case DbIsOfExpression _:
                    return "1";
            }
            throw new NotSupportedException("Expression " + e.ExpressionKind + " is not supported.");
        }

        private static string Literal(object value, TypeUsage type)
        {
            switch (value)
            {
                case null: return "NULL";
                case bool b: return b ? "1" : "0";
                case string s: return StringLiteral(s);
                case DateTime d: return "'" + d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
                case DateTimeOffset dto: return "'" + dto.UtcDateTime.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
                case TimeSpan t: return "'" + t.ToString("c", CultureInfo.InvariantCulture) + "'";
                case Guid g: return "'" + g.ToString("D") + "'";
                case byte[] bytes: return bytes.Length == 0 ? "''" : "0x" + BitConverter.ToString(bytes).Replace("-", "");
                case double d: return Real(d);
                case float f: return Real(f);
                case decimal m: return m.ToString(CultureInfo.InvariantCulture);
                case IFormattable n: return n.ToString(null, CultureInfo.InvariantCulture);
            }
            return StringLiteral(value.ToString());
        }

        // With an exponent the literal is a DOUBLE in MySQL, not a DECIMAL.
        private static string Real(double d)
        {
            var text = d.ToString("R", CultureInfo.InvariantCulture);
            return text.Contains("E") ? text : text + "E0";
        }

        private static string StringLiteral(string s) => "'" + s.Replace("\\", "\\\\").Replace("'", "''") + "'";

        private static string Cast(string sql, TypeUsage from, TypeUsage to)
        {
            var kind = Kind(to);
            if (kind == Kind(from) && kind != PrimitiveTypeKind.Decimal) return sql;
            switch (kind)
            {
                case PrimitiveTypeKind.String: return "CAST(" + sql + " AS CHAR)";
                case PrimitiveTypeKind.Boolean: return "(" + sql + " <> 0)";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.Int16:
                case PrimitiveTypeKind.Int32:
                case PrimitiveTypeKind.Int64:
                case PrimitiveTypeKind.SByte:
                    return "CAST(" + sql + " AS SIGNED)";
                case PrimitiveTypeKind.Decimal:
                {
                    byte p = 18, s = 2;
                    if (to.Facets.TryGetValue("Precision", false, out var pf) && pf.Value != null) p = Convert.ToByte(pf.Value);
                    if (to.Facets.TryGetValue("Scale", false, out var sf) && sf.Value != null) s = Convert.ToByte(sf.Value);
                    return "CAST(" + sql + " AS DECIMAL(" + p + ", " + s + "))";
                }
                case PrimitiveTypeKind.Double:
                case PrimitiveTypeKind.Single:
                    return "(" + sql + " + 0E0)";
                case PrimitiveTypeKind.DateTime: return "CAST(" + sql + " AS DATETIME)";
                case PrimitiveTypeKind.Time: return "CAST(" + sql + " AS TIME)";
                case PrimitiveTypeKind.Binary: return "CAST(" + sql + " AS BINARY)";
            }
            return sql;
        }

        private string Function(DbFunctionExpression f)
        {
            var fn = f.Function;
            var args = f.Arguments.Select(a => a.ResultType.EdmType is CollectionType ? null : S(a)).ToList();
            string A(int i) => args[i];
            if (fn.AggregateAttribute && f.Arguments.Count == 1 && f.Arguments[0].ResultType.EdmType is CollectionType)
            {
                // An aggregate over a set of single values.
                var s = From(f.Arguments[0], NewName("Agg"), false);
                s.Exprs = new Val { Sql = AggregateSql(fn.Name, s.Exprs.FirstLeaf()) };
                s.Order = null;
                return "(" + Sql(s, false, out _, out _) + ")";
            }
            if (fn.NamespaceName == "Edm")
            {
                switch (fn.Name)
                {
                    // strings
                    case "Concat": return "CONCAT(" + A(0) + ", " + A(1) + ")";
                    case "Contains": return "(LOCATE(" + A(1) + ", " + A(0) + ") > 0)";
                    case "StartsWith": return "(LEFT(" + A(0) + ", CHAR_LENGTH(" + A(1) + ")) = " + A(1) + ")";
                    case "EndsWith": return "(RIGHT(" + A(0) + ", CHAR_LENGTH(" + A(1) + ")) = " + A(1) + ")";
                    case "IndexOf": return "LOCATE(" + A(0) + ", " + A(1) + ")";
                    case "Left": return "LEFT(" + A(0) + ", " + A(1) + ")";
                    case "Right": return "RIGHT(" + A(0) + ", " + A(1) + ")";
                    case "Length": return "CHAR_LENGTH(" + A(0) + ")";
                    case "LTrim": return "LTRIM(" + A(0) + ")";
                    case "RTrim": return "RTRIM(" + A(0) + ")";
                    case "Trim": return "TRIM(" + A(0) + ")";
                    case "Replace": return "REPLACE(" + A(0) + ", " + A(1) + ", " + A(2) + ")";
                    case "Reverse": return "REVERSE(" + A(0) + ")";
                    case "Substring": return "SUBSTRING(" + A(0) + ", " + A(1) + ", " + A(2) + ")";
                    case "ToLower": return "LOWER(" + A(0) + ")";
                    case "ToUpper": return "UPPER(" + A(0) + ")";
                    // dates
                    case "Year": return "YEAR(" + A(0) + ")";
                    case "Month": return "MONTH(" + A(0) + ")";
                    case "Day": return "DAYOFMONTH(" + A(0) + ")";
                    case "DayOfYear": return "DAYOFYEAR(" + A(0) + ")";
                    case "Hour": return "HOUR(" + A(0) + ")";
                    case "Minute": return "MINUTE(" + A(0) + ")";
                    case "Second": return "SECOND(" + A(0) + ")";
                    case "Millisecond": return "(MICROSECOND(" + A(0) + ") DIV 1000)";
                    case "CurrentDateTime": return "NOW()";
                    case "CurrentUtcDateTime": return "UTC_TIMESTAMP()";
                    case "CurrentDateTimeOffset": return "NOW()";
                    case "TruncateTime": return "CAST(DATE(" + A(0) + ") AS DATETIME)";
                    case "CreateDateTime":
                        return "CAST(CONCAT(" + A(0) + ", '-', " + A(1) + ", '-', " + A(2) + ", ' ', " + A(3) + ", ':', " + A(4) + ", ':', " + A(5) + ") AS DATETIME)";
                    case "CreateTime":
                        return "CAST(CONCAT(" + A(0) + ", ':', " + A(1) + ", ':', " + A(2) + ") AS TIME)";
                    case "AddYears": return "DATE_ADD(" + A(0) + ", INTERVAL " + A(1) + " YEAR)";
                    case "AddMonths": return "DATE_ADD(" + A(0) + ", INTERVAL " + A(1) + " MONTH)";
                    case "AddDays": return "DATE_ADD(" + A(0) + ", INTERVAL " + A(1) + " DAY)";
                    case "AddHours": return "DATE_ADD(" + A(0) + ", INTERVAL " + A(1) + " HOUR)";
                    case "AddMinutes": return "DATE_ADD(" + A(0) + ", INTERVAL " + A(1) + " MINUTE)";
                    case "AddSeconds": return "DATE_ADD(" + A(0) + ", INTERVAL " + A(1) + " SECOND)";
                    case "AddMilliseconds": return "DATE_ADD(" + A(0) + ", INTERVAL (" + A(1) + ") * 1000 MICROSECOND)";
                    case "DiffYears": return "TIMESTAMPDIFF(YEAR, " + A(0) + ", " + A(1) + ")";
                    case "DiffMonths": return "TIMESTAMPDIFF(MONTH, " + A(0) + ", " + A(1) + ")";
                    case "DiffDays": return "TIMESTAMPDIFF(DAY, " + A(0) + ", " + A(1) + ")";
                    case "DiffHours": return "TIMESTAMPDIFF(HOUR, " + A(0) + ", " + A(1) + ")";
                    case "DiffMinutes": return "TIMESTAMPDIFF(MINUTE, " + A(0) + ", " + A(1) + ")";
                    case "DiffSeconds": return "TIMESTAMPDIFF(SECOND, " + A(0) + ", " + A(1) + ")";
                    // numbers
                    case "Abs": return "ABS(" + A(0) + ")";
                    case "Ceiling": return "CEILING(" + A(0) + ")";
                    case "Floor": return "FLOOR(" + A(0) + ")";
                    case "Round": return args.Count == 1 ? "ROUND(" + A(0) + ")" : "ROUND(" + A(0) + ", " + A(1) + ")";
                    case "Truncate": return "TRUNCATE(" + A(0) + ", " + (args.Count == 1 ? "0" : A(1)) + ")";
                    case "Power": return "POW(" + A(0) + ", " + A(1) + ")";
                    case "BitwiseAnd": return "(" + A(0) + " & " + A(1) + ")";
                    case "BitwiseOr": return "(" + A(0) + " | " + A(1) + ")";
                    case "BitwiseXor": return "(" + A(0) + " ^ " + A(1) + ")";
                    case "BitwiseNot": return "(~" + A(0) + ")";
                    case "NewGuid": return "UUID()";
                }
                throw new NotSupportedException("Function Edm." + fn.Name + " is not supported.");
            }
            // A store function: called by its name.
            var name = fn.StoreFunctionNameAttribute ?? fn.Name;
            if (fn.NiladicFunctionAttribute) return name;
            return name + "(" + string.Join(", ", args) + ")";
        }

        // ---------------------------------------------------------------- modification trees

        private string Param(DbExpression value)
        {
            if (value is DbNullExpression) return "NULL";
            if (!(value is DbConstantExpression c)) return S(value);
            if (c.Value == null) return "NULL";
            var p = new MySqlParameter("@p" + Parameters.Count, c.Value ?? DBNull.Value);
            MySqlProviderServices.SetType(p, c.ResultType);
            Parameters.Add(p);
            return p.ParameterName;
        }

        // The target table's columns, unqualified, under the target variable.
        private IDisposable TargetScope(DbExpressionBinding target)
        {
            _dml = true;
            var set = ((DbScanExpression) target.Expression).Target;
            var v = new Val { Members = set.ElementType.Members.OfType<EdmProperty>()
                .Select(p => Var(p.Name, new Val { Sql = Quote(p.Name) })).ToList() };
            return Scope(Var(target.VariableName, v));
        }

        private static EntitySetBase Target(DbModificationCommandTree t) => ((DbScanExpression) t.Target.Expression).Target;

        private string Insert(DbInsertCommandTree t)
        {
            var set = Target(t);
            using (TargetScope(t.Target))
            {
                var cols = new List<string>();
                var values = new List<string>();
                var keys = new Dictionary<string, string>();
                foreach (DbSetClause c in t.SetClauses)
                {
                    var col = ((DbPropertyExpression) c.Property).Property.Name;
                    var val = Param(c.Value);
                    cols.Add(Quote(col));
                    values.Add(val);
                    keys[col] = val;
                }
                var sql = "INSERT INTO " + TableName(set) + " (" + string.Join(", ", cols) + ") VALUES (" + string.Join(", ", values) + ")";
                if (t.Returning == null) return sql;
                // The key not given is the generated one.
                var where = set.ElementType.KeyMembers.Select(k =>
                    Quote(k.Name) + " = " + (keys.TryGetValue(k.Name, out var v) ? v : "LAST_INSERT_ID()"));
                return sql + ";\nSELECT " + Returning(t.Returning) + " FROM " + TableName(set)
                       + " WHERE ROW_COUNT() > 0 AND " + string.Join(" AND ", where);
            }
        }

        private string Returning(DbExpression returning)
        {
            var v = V(returning);
            return string.Join(", ", v.Members.Select(m => m.Value.Sql));
        }

        private string Update(DbUpdateCommandTree t)
        {
            var set = Target(t);
            using (TargetScope(t.Target))
            {
                var sets = new List<string>();
                foreach (DbSetClause c in t.SetClauses)
                    sets.Add(Quote(((DbPropertyExpression) c.Property).Property.Name) + " = " + Param(c.Value));
                if (sets.Count == 0)
                {
                    // Nothing to write (only the check that the row is there): a no-op update
                    // still counts the matched row.
                    var key = Quote(set.ElementType.KeyMembers[0].Name);
                    sets.Add(key + " = " + key);
                }
                var where = S(t.Predicate);
                var sql = "UPDATE " + TableName(set) + " SET " + string.Join(", ", sets) + " WHERE " + where;
                if (t.Returning == null) return sql;
                var keyWhere = KeyConditions(t.Predicate, set);
                return sql + ";\nSELECT " + Returning(t.Returning) + " FROM " + TableName(set)
                       + " WHERE ROW_COUNT() > 0 AND " + (keyWhere ?? where);
            }
        }

        // The key comparisons of an update predicate (its other parts may test values just changed).
        private string KeyConditions(DbExpression predicate, EntitySetBase set)
        {
            var parts = new List<string>();
            void Walk(DbExpression e)
            {
                if (e is DbAndExpression a) { Walk(a.Left); Walk(a.Right); }
                else if (e is DbComparisonExpression c && c.ExpressionKind == DbExpressionKind.Equals
                         && c.Left is DbPropertyExpression p && set.ElementType.KeyMembers.Contains(p.Property.Name))
                    parts.Add(S(c));
            }
            Walk(predicate);
            return parts.Count == set.ElementType.KeyMembers.Count ? string.Join(" AND ", parts) : null;
        }

        private string Delete(DbDeleteCommandTree t)
        {
            var set = Target(t);
            using (TargetScope(t.Target))
                return "DELETE FROM " + TableName(set) + " WHERE " + S(t.Predicate);
        }

        private static string Call(DbFunctionCommandTree t)
        {
            var fn = t.EdmFunction;
            if (!string.IsNullOrEmpty(fn.CommandTextAttribute)) return fn.CommandTextAttribute;
            var name = fn.StoreFunctionNameAttribute ?? fn.Name;
            return "CALL " + Quote(name) + "(" + string.Join(", ", fn.Parameters.Select(p => "@" + p.Name)) + ")";
        }
    }
}
