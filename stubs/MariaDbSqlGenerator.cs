// Stand-in for SQL Server's Entity Framework provider: turns the command trees that the data
// access layer produces into MariaDB commands. Values always travel as parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;
using MySqlConnector;

namespace BibliotekaWeb.MariaDb
{
    internal sealed class MariaDbSqlGenerator
    {
        private readonly MySqlCommand command = new MySqlCommand();

        // In INSERT, UPDATE and DELETE a column is named without its table's alias.
        private bool dml;

        public static MySqlCommand CreateCommand(DbCommandTree tree)
        {
            var generator = new MariaDbSqlGenerator();
            generator.command.CommandText = generator.Translate(tree);
            return generator.command;
        }

        private string Translate(DbCommandTree tree)
        {
            var function = tree as DbFunctionCommandTree;
            if (function != null)
            {
                // Every parameter of the procedure is sent; Entity Framework sets those it was given.
                command.CommandType = CommandType.StoredProcedure;
                foreach (FunctionParameter p in function.EdmFunction.Parameters)
                    AddParameter(p.Name, p.TypeUsage, DBNull.Value).Direction = Direction(p.Mode);
                return function.EdmFunction.Name;
            }
            foreach (KeyValuePair<string, TypeUsage> p in tree.Parameters)
                AddParameter(p.Key, p.Value, DBNull.Value);

            var query = tree as DbQueryCommandTree;
            if (query != null)
                return Sql(query.Query);

            dml = true;
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                string table = Sql(insert.Target.Expression);
                List<DbSetClause> sets = insert.SetClauses.Cast<DbSetClause>().ToList();
                string sql = "INSERT INTO " + table + " (" + string.Join(", ", sets.Select(s => Sql(s.Property)))
                    + ") VALUES (" + string.Join(", ", sets.Select(s => Sql(s.Value))) + ")";
                if (insert.Returning == null)
                    return sql;
                // The store-generated key comes back from the row just inserted.
                string key = Quote(((DbScanExpression)insert.Target.Expression).Target.ElementType.KeyMembers[0].Name);
                // The new key is read back with LAST_INSERT_ID(), where SQL Server's generator
                // uses SCOPE_IDENTITY(). Only the first key member is matched, and ROW_COUNT() > 0
                // leaves the select empty if nothing was inserted.
                return sql + "; SELECT " + Sql(insert.Returning) + " FROM " + table + " WHERE ROW_COUNT() > 0 AND " + key + " = LAST_INSERT_ID()";
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
                return "UPDATE " + Sql(update.Target.Expression) + " SET "
                    + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(s => Sql(s.Property) + " = " + Sql(s.Value)))
                    + " WHERE " + Sql(update.Predicate);
            var delete = (DbDeleteCommandTree)tree;
            return "DELETE FROM " + Sql(delete.Target.Expression) + " WHERE " + Sql(delete.Predicate);
        }

        private string Sql(DbExpression e)
        {
            var scan = e as DbScanExpression;
            if (scan != null)
                return Quote(scan.Target.Name);
            var project = e as DbProjectExpression;
            if (project != null)
                return "SELECT " + Sql(project.Projection) + " FROM " + From(project.Input.Expression, project.Input.VariableName);
            var filter = e as DbFilterExpression;
            if (filter != null)
                return "SELECT * FROM " + From(filter.Input.Expression, filter.Input.VariableName) + " WHERE " + Sql(filter.Predicate);
            var limit = e as DbLimitExpression;
            if (limit != null)
                return "SELECT * FROM " + From(limit.Argument, "Limit") + " LIMIT " + Sql(limit.Limit);
            var row = e as DbNewInstanceExpression;
            if (row != null)
            {
                ReadOnlyMetadataCollection<EdmProperty> columns = ((RowType)row.ResultType.EdmType).Properties;
                return string.Join(", ", row.Arguments.Select((a, i) => Sql(a) + " AS " + Quote(columns[i].Name)));
            }
            var property = e as DbPropertyExpression;
            if (property != null)
                return dml ? Quote(property.Property.Name) : Quote(((DbVariableReferenceExpression)property.Instance).VariableName) + "." + Quote(property.Property.Name);
            var parameter = e as DbParameterReferenceExpression;
            if (parameter != null)
                return "@" + parameter.ParameterName;
            var constant = e as DbConstantExpression;
            if (constant != null)
                return "@" + AddParameter("c" + command.Parameters.Count, constant.ResultType, constant.Value).ParameterName;
            if (e is DbNullExpression)
                return "NULL";
            if (e.ExpressionKind == DbExpressionKind.Equals)
                return "(" + Sql(((DbComparisonExpression)e).Left) + " = " + Sql(((DbComparisonExpression)e).Right) + ")";
            if (e.ExpressionKind == DbExpressionKind.And)
                return "(" + Sql(((DbAndExpression)e).Left) + " AND " + Sql(((DbAndExpression)e).Right) + ")";
            // Kinds not handled above throw here, while SQL Server's generator translates the full
            // set, such as joins, sorts, comparisons other than equality and function calls.
            throw new NotSupportedException("The MariaDB stand-in provider does not translate " + e.ExpressionKind + ".");
        }

        private string From(DbExpression input, string alias)
        {
            return (input is DbScanExpression ? Sql(input) : "(" + Sql(input) + ")") + " AS " + Quote(alias);
        }

        private static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        private MySqlParameter AddParameter(string name, TypeUsage type, object value)
        {
            var p = new MySqlParameter(name, value);
            p.DbType = (DbType)Enum.Parse(typeof(DbType), ((PrimitiveType)type.EdmType).PrimitiveTypeKind.ToString());
            command.Parameters.Add(p);
            return p;
        }

        private static ParameterDirection Direction(ParameterMode mode)
        {
            switch (mode)
            {
                case ParameterMode.Out: return ParameterDirection.Output;
                case ParameterMode.InOut: return ParameterDirection.InputOutput;
                case ParameterMode.ReturnValue: return ParameterDirection.ReturnValue;
                default: return ParameterDirection.Input;
            }
        }
    }
}
