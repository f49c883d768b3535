/*
 * Maps classes onto SQLite tables by reflection: each CommonHelper<T> works out its table name and
 * columns once, and builds parameterised SQL for insert, update, delete and search from them.
 * Searches take a condition object whose property names pick the column and, through a suffix, the
 * comparison. Every statement goes through Run on a new connection made from the shared static
 * ConnectionString, which must be set before the first call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace TN.ComLib
{
    /// <summary>
    /// The base has no T, so its one static ConnectionString is shared by every
    /// CommonHelper&lt;T&gt;, whatever T is.
    /// </summary>
    public class CommonHelper
    {
        /// <summary>
        /// The SQLite connection string, set once by the caller at start.
        /// </summary>
        public static string ConnectionString { get; set; }
    }

    /// <summary>
    /// Data access of one table: its name is new T().ToString(), its columns are T's public properties, ID is the key.
    /// </summary>
    public class CommonHelper<T> : CommonHelper where T : new()
    {
        /// <summary>
        /// Static fields of a generic class exist once per T, so each entity type gets its own
        /// table name and columns, worked out the first time that type is used.
        /// </summary>
        private static readonly string Table = new T().ToString();
        private static readonly PropertyInfo[] Columns = typeof(T).GetProperties();
        /// <summary>
        /// These condition keys steer GetList (join word, LIKE mode, sort) rather than filter, and
        /// its loop skips them.
        /// </summary>
        private static readonly string[] NotColumns = { "OPERATOR", "SEARCH_TYPE", "ORDER_BY", "ORDER_TYPE" };
        /// <summary>
        /// Order matters because GetList takes the first suffix that matches: CAT_ID_MULTI_OR hits
        /// _MULTI_OR before _OR and yields column CAT_ID, where the reverse order would yield
        /// CAT_ID_MULTI.
        /// </summary>
        private static readonly string[] Suffixes = { "_IN", "_NOT", "_LESS", "_MORE", "_MULTI_OR", "_OR" };

        /// <summary>
        /// Writes the row; when item.ID is 0 the database gives the ID, which is set on item. Returns the ID.
        /// </summary>
        public decimal Insert(T item)
        {
            PropertyInfo id = typeof(T).GetProperty("ID");
            // The unboxing cast needs ID to be a decimal property; with ID 0 it is dropped from
            // the column list and so from the parameters too.
            var columns = Columns.Where(p => p != id || (decimal)id.GetValue(item) != 0).ToList();
            // Two statements run in one command, and ExecuteScalar below yields the SELECT's
            // value, the last rowid inserted on this connection; for columns ID and CODE with ID 0
            // this gives INSERT INTO <Table> (CODE) VALUES (@CODE); SELECT last_insert_rowid().
            string sql = "INSERT INTO " + Table + " (" + string.Join(",", columns.Select(p => p.Name)) + ") VALUES ("
                + string.Join(",", columns.Select(p => "@" + p.Name)) + "); SELECT last_insert_rowid()";
            decimal newId = Run(sql, Values(columns, item), command => Convert.ToDecimal(command.ExecuteScalar()));
            id.SetValue(item, newId);
            return newId;
        }

        /// <summary>
        /// Writes every column of the row whose ID is item.ID; returns the rows changed.
        /// </summary>
        public int Update(T item)
        {
            string sql = "UPDATE " + Table + " SET " + string.Join(",", Columns.Select(p => p.Name + "=@" + p.Name)) + " WHERE ID=@ID";
            return Run(sql, Values(Columns, item), command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Removes the row with that ID; returns the rows removed.
        /// </summary>
        public int Delete(decimal id)
        {
            return Run("DELETE FROM " + Table + " WHERE ID=@ID", new[] { new SqliteParameter("@ID", id) }, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// The rows that match a search condition: each set property (a string not empty, a number other than -1) is a filter.
        /// </summary>
        public List<T> GetList(object condition)
        {
            var values = condition.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(condition));
            Func<string, string, bool> isSetTo = (key, word) => string.Equals(values.GetValueOrDefault(key) as string, word, StringComparison.OrdinalIgnoreCase);
            bool like = isSetTo("SEARCH_TYPE", "LIKE");
            var parameters = new List<SqliteParameter>();
            var filters = new List<string>();
            var orGroup = new List<string>();
            foreach (var pair in values)
            {
                // Null, an empty string and a number equal to -1 mean no filter; a number left at
                // 0 still filters on 0.
                if (NotColumns.Contains(pair.Key) || pair.Value == null || pair.Value as string == ""
                    || (!(pair.Value is string) && Convert.ToDecimal(pair.Value) == -1))
                    continue;
                // A key that is itself a column is not stripped, so a column whose name ends in a
                // suffix still filters by plain equality.
                string suffix = IsColumn(pair.Key) ? "" : Suffixes.FirstOrDefault(s => pair.Key.EndsWith(s)) ?? "";
                string name = pair.Key.Substring(0, pair.Key.Length - suffix.Length);
                if (!IsColumn(name))
                    continue;
                // Names are numbered by the count so far, so expanded lists never clash: if @p0 is
                // an _IN of "a,b" it adds @p0_0 and @p0_1, and the next filter gets @p2.
                string p = "@p" + parameters.Count;
                string[] names = { p };
                if (suffix == "_IN" || suffix == "_MULTI_OR")
                {
                    string[] list = ((string)pair.Value).Split(',');
                    names = list.Select((s, i) => p + "_" + i).ToArray();
                    parameters.AddRange(list.Select((s, i) => new SqliteParameter(names[i], s.Trim())));
                }
                else
                    parameters.Add(new SqliteParameter(p, pair.Value));
                string plain = like && pair.Value is string ? name + " LIKE '%'||" + p + "||'%'" : name + "=" + p;
                switch (suffix)
                {
                    case "_IN": filters.Add(name + " IN (" + string.Join(",", names) + ")"); break;
                    case "_NOT": filters.Add(name + "<>" + p); break;
                    case "_LESS": filters.Add(name + "<" + p); break;
                    case "_MORE": filters.Add(name + ">" + p); break;
                    // Commas go round the stored list and each item, so for CAT_ID 1,4 the item 4
                    // gives ',1,4,' LIKE '%,4,%', which is true, while 14 would not match.
                    case "_MULTI_OR": filters.Add("(" + string.Join(" OR ", names.Select(n => "','||" + name + "||',' LIKE '%,'||" + n + "||',%'")) + ")"); break;
                    case "_OR": orGroup.Add(plain); break;
                    default: filters.Add(plain); break;
                }
            }
            if (orGroup.Count > 0)
                filters.Add("(" + string.Join(" OR ", orGroup) + ")");
            string sql = "SELECT * FROM " + Table;
            if (filters.Count > 0)
                sql += " WHERE " + string.Join(isSetTo("OPERATOR", "OR") ? " OR " : " AND ", filters);
            string orderBy = values.GetValueOrDefault("ORDER_BY") as string;
            // Only an exact, case-sensitive property name reaches the SQL text; null or any other
            // text leaves the order off.
            if (IsColumn(orderBy))
                sql += " ORDER BY " + orderBy + (isSetTo("ORDER_TYPE", "DESC") ? " DESC" : " ASC");
            return Run(sql, parameters, command =>
            {
                var result = new List<T>();
                using (var reader = command.ExecuteReader())
                {
                    // Result columns are matched to properties by name once per query; a column
                    // with no property gets null and is skipped.
                    PropertyInfo[] properties = Enumerable.Range(0, reader.FieldCount).Select(i => typeof(T).GetProperty(reader.GetName(i))).ToArray();
                    while (reader.Read())
                    {
                        var item = new T();
                        for (int i = 0; i < properties.Length; i++)
                            if (properties[i] != null && !reader.IsDBNull(i))
                                properties[i].SetValue(item, Convert.ChangeType(reader.GetValue(i), properties[i].PropertyType, CultureInfo.InvariantCulture));
                        result.Add(item);
                    }
                }
                return result;
            });
        }

        private static bool IsColumn(string name)
        {
            return Columns.Any(p => p.Name == name);
        }

        private static IEnumerable<SqliteParameter> Values(IEnumerable<PropertyInfo> columns, T item)
        {
            return columns.Select(p => new SqliteParameter("@" + p.Name, p.GetValue(item) ?? DBNull.Value));
        }

        /// <summary>
        /// Each call opens and disposes its own connection, so run must finish all reading before
        /// it returns, which is why GetList builds its list inside.
        /// </summary>
        private static TResult Run<TResult>(string sql, IEnumerable<SqliteParameter> parameters, Func<SqliteCommand, TResult> run)
        {
            using (var connection = new SqliteConnection(ConnectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                command.Parameters.AddRange(parameters);
                return run(command);
            }
        }
    }
}
