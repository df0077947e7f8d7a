/*
 * Gives each table class generic insert, update, delete, count, lookup and paging over one table
 * named at construction. Its key column serves lookups and default ordering, and is skipped on
 * insert. Every method composes SQL text, binds values as SqliteParameter and runs it through
 * DbHelperSQLite with one connection per call. Results come back as a DataSet or are mapped by
 * RowToModel, which matches columns to writable properties by name regardless of case. The
 * protected helpers Where, OrderBy, InList, Query, Page, Select and Pivot let subclasses build
 * their own queries with the same conventions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.Data.Sqlite;

namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问基类：一个表或视图的共用方法。模型的属性按列名（不分大小写）对应。
    /// keys 是逗号分隔的列名，为空时表示全部列；where、orderby 是调用者给出的 SQL 文本，原样使用。
    /// </summary>
    public abstract class DataAccessBase<T> where T : class, new()
    {
        /// <summary>
        /// The writable properties of a model type by name, without regard to case.
        /// </summary>
        static class PropertiesOf<V>
        {
            /// <summary>
            /// Built once per model type on first use; ToDictionary throws if two writable
            /// properties differ only in case, which makes the type initializer fail.
            /// </summary>
            public static readonly Dictionary<string, PropertyInfo> Map = typeof(V).GetProperties()
                .Where(p => p.CanWrite).ToDictionary(p => p.Name, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Shortcut to the map for T, used on the insert and update paths; RowToModel goes through
        /// PropertiesOf so it can fill other model types too.
        /// </summary>
        static readonly Dictionary<string, PropertyInfo> Properties = PropertiesOf<T>.Map;

        protected readonly string connectionString;
        /// <summary>
        /// Table or view name pasted as text into every generated statement.
        /// </summary>
        protected readonly string tableName;
        /// <summary>
        /// Key column used by Exists(int), Delete(int), GetModel(int), Update(model) and default
        /// ordering, and left out by WriteColumns.
        /// </summary>
        protected readonly string keyName;

        /// <param name="keyName">主键，也是插入时不写的自增列</param>
        protected DataAccessBase(string connectionString, string tableName, string keyName)
        {
            this.connectionString = connectionString;
            this.tableName = tableName;
            this.keyName = keyName;
        }

        #region  BasicMethod

        /// <summary>
        /// 得到最大ID，空表为 0
        /// </summary>
        public int GetMaxId()
        {
            // ifnull turns the NULL that max gives on an empty table into 0, so Convert.ToInt32
            // always receives a number.
            return Convert.ToInt32(DbHelperSQLite.GetSingle(connectionString, "select ifnull(max(" + keyName + "),0) from " + tableName));
        }

        /// <summary>
        /// 是否有记录满足条件
        /// </summary>
        public bool Exists(string where)
        {
            return GetRecordCount(where) > 0;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            return Count(keyName + "=@id", new SqliteParameter("@id", id)) > 0;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string where)
        {
            return Count(where);
        }

        /// <summary>
        /// 增加一条数据，写入除自增列外的全部列，返回新的ID
        /// </summary>
        public int Add(T model)
        {
            // An empty keys string makes WriteColumns read the table's columns from the database.
            return Add(model, "");
        }

        /// <summary>
        /// 增加一条数据，写入 keys 列出的列，返回新的ID
        /// </summary>
        public int Add(T model, string keys)
        {
            string[] columns = WriteColumns(keys);
            // Each column is bound under its own name; keys "A,B" gives insert into the table
            // (A,B) values (@A,@B). last_insert_rowid works because the insert and the select
            // share this call's single connection.
            string sql = "insert into " + tableName + "(" + string.Join(",", columns) + ") values (" + string.Join(",", columns.Select(c => "@" + c)) + ");select last_insert_rowid();";
            // GetSingle returns the rowid as a long, which Convert.ToInt32 narrows to int.
            return Convert.ToInt32(DbHelperSQLite.GetSingle(connectionString, sql, Parameters(model, columns).ToArray()));
        }

        /// <summary>
        /// 按主键更新一条数据的全部列
        /// </summary>
        public bool Update(T model)
        {
            // The key is bound first as @ID for a table keyed by ID, matching the where text; with
            // empty keys WriteColumns leaves the key out of the set list, so it is never
            // overwritten.
            List<SqliteParameter> parameters = Parameters(model, new[] { keyName });
            return Update(model, keyName + "=@" + keyName, "", parameters);
        }

        /// <summary>
        /// 更新满足条件的记录的 keys 列
        /// </summary>
        public bool Update(T model, string where, string keys)
        {
            // This overload binds only the model's columns, so any value in where must be written
            // into the where text itself.
            return Update(model, where, keys, new List<SqliteParameter>());
        }

        bool Update(T model, string where, string keys, List<SqliteParameter> parameters)
        {
            string[] columns = WriteColumns(keys);
            parameters.AddRange(Parameters(model, columns));
            // Keys "Name,Unit" with where "ID=3" gives update ... set Name=@Name,Unit=@Unit where
            // ID=3; an empty where adds no clause and updates every row.
            string sql = "update " + tableName + " set " + string.Join(",", columns.Select(c => c + "=@" + c)) + Where(where);
            // True when SQLite reports at least one changed row; rows whose values stay the same
            // are still counted.
            return DbHelperSQLite.ExecuteSql(connectionString, sql, parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id)
        {
            return DeleteWhere(keyName + "=@id", new SqliteParameter("@id", id)) > 0;
        }

        /// <summary>
        /// 删除满足条件的数据
        /// </summary>
        public bool Delete(string where)
        {
            // An empty where deletes every row in the table, because Where then adds no clause.
            return DeleteWhere(where) > 0;
        }

        /// <summary>
        /// 批量删除数据，idlist 如 "1,2,3"
        /// </summary>
        public bool DeleteList(string idlist)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            // "1, 2,,3" binds @id0, @id1 and @id2 and gives ID in (@id0,@id1,@id2); an empty list
            // gives in (null), which deletes nothing.
            return DeleteWhere(keyName + " in (" + InList(idlist, "id", parameters) + ")", parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public T GetModel(int id)
        {
            // FirstRow gives null when no row has this key, and DataRowToModel then returns null.
            return DataRowToModel(FirstRow(DbHelperSQLite.Query(connectionString, "select * from " + tableName + " where " + keyName + "=@id", new SqliteParameter("@id", id))));
        }

        /// <summary>
        /// 得到满足条件的第一个对象实体
        /// </summary>
        public T GetModel(string where)
        {
            return GetModel(where, "", "");
        }

        /// <summary>
        /// 得到满足条件、按 orderby 排序的第一个对象实体，只读 keys 列
        /// </summary>
        public T GetModel(string where, string orderby, string keys)
        {
            // keys limits both the selected columns and the properties filled; with an empty
            // orderby the row with the lowest key wins.
            return DataRowToModel(FirstRow(Query(Columns(keys), tableName, where, orderby, " limit 1")), keys);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string where)
        {
            return GetList(where, "", "");
        }

        /// <summary>
        /// 获得数据列表，只取 keys 列
        /// </summary>
        public DataSet GetList(string where, string orderby, string keys)
        {
            return Query(Columns(keys), tableName, where, orderby, "");
        }

        /// <summary>
        /// 获得前几行数据，Top 不大于 0 时取全部
        /// </summary>
        public DataSet GetList(int Top, string where, string filedOrder)
        {
            // SQLite treats a negative limit as no limit, so a Top of 0 or less binds -1 and
            // returns all rows.
            return Query("*", tableName, where, filedOrder, " limit @top", new SqliteParameter("@top", Top > 0 ? Top : -1));
        }

        /// <summary>
        /// 分页获取数据列表：满足条件的行按 orderby 从 1 编号，取 startindex 到 endindex（含）
        /// </summary>
        public DataSet GetListByPage(string where, string orderby, int startindex, int endindex)
        {
            return GetListByPage(where, orderby, startindex, endindex, "");
        }

        /// <summary>
        /// 分页获取数据列表，只取 keys 列
        /// </summary>
        public DataSet GetListByPage(string where, string orderby, int startindex, int endindex, string keys)
        {
            // Page applies keys to the outer select, so the helper RowNumber column is left out of
            // the result only when keys is given.
            return Page("select * from " + tableName, where, orderby, startindex, endindex, keys);
        }

        /// <summary>
        /// 得到一个对象实体，填入行中的全部列
        /// </summary>
        public T DataRowToModel(DataRow row)
        {
            return DataRowToModel(row, "");
        }

        /// <summary>
        /// 得到一个对象实体，只填 keys 列出的列（为空时填行中的全部列）
        /// </summary>
        public T DataRowToModel(DataRow row, string keys)
        {
            return RowToModel<T>(row, keys);
        }

        #endregion  BasicMethod

        #region  Helpers for the data-access classes

        /// <summary>
        /// 由一行得到任一模型类型的对象，只填 keys 列出的列（为空时填行中的全部列）；row 为 null 时为 null
        /// </summary>
        protected static V RowToModel<V>(DataRow row, string keys) where V : class, new()
        {
            if (row == null)
            {
                return null;
            }
            V model = new V();
            // With no keys every column of the row is tried; with keys, only those names, in that
            // order.
            IEnumerable<string> names = string.IsNullOrWhiteSpace(keys)
                ? row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                : SplitList(keys);
            foreach (string name in names)
            {
                // A name is skipped when the row lacks the column, the model has no writable
                // property of that name, or the value is NULL, so such properties keep the
                // defaults new V() gave them.
                if (row.Table.Columns.Contains(name) && PropertiesOf<V>.Map.TryGetValue(name, out PropertyInfo property) && row[name] != DBNull.Value)
                {
                    // Convert.ChangeType cannot target a Nullable type, so an int? property is
                    // converted to int; an SQLite integer read as Int64 5 becomes int 5.
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    // Times stored as text are parsed here with the invariant culture when the
                    // property is DateTime; a value that does not fit the property type throws.
                    property.SetValue(model, Convert.ChangeType(row[name], type, CultureInfo.InvariantCulture));
                }
            }
            return model;
        }

        /// <summary>
        /// sql 结果中满足 where 的行，按 orderby 排序（为空时按主键）
        /// </summary>
        protected DataSet Select(string sql, string where, string orderby, params SqliteParameter[] parameters)
        {
            // The subquery is used as a source in parentheses; because orderby falls back to the
            // key, sql must return a column with the key's name.
            return Query("*", "(" + sql + ")", where, orderby, "", parameters);
        }

        /// <summary>
        /// sql 结果中满足 where、按 orderby 排序的第一行，没有时为 null
        /// </summary>
        protected DataRow SelectFirst(string sql, string where, string orderby)
        {
            // No parameters are bound here, so sql and where must be literal text.
            return FirstRow(Query("*", "(" + sql + ")", where, orderby, " limit 1"));
        }

        /// <summary>
        /// sql 结果中满足 where 的行按 orderby 从 1 编号，取 startindex 到 endindex（含）的行，只取 keys 列
        /// </summary>
        protected DataSet Page(string sql, string where, string orderby, int startindex, int endindex, string keys, params SqliteParameter[] parameters)
        {
            // The two paging parameters follow the caller's, so sql and where must not use the
            // names @startindex or @endindex.
            List<SqliteParameter> all = new List<SqliteParameter>(parameters)
            {
                new SqliteParameter("@startindex", startindex),
                new SqliteParameter("@endindex", endindex)
            };
            // where filters the inner rows before they are numbered, and row_number follows
            // orderby, or the key when it is empty; Trim drops the leading space. startindex 11
            // with endindex 20 returns matching rows 11 to 20, and startindex above endindex
            // returns none.
            string paged = "select " + Columns(keys) + " from (select *, row_number() over (" + OrderBy(orderby).Trim() + ") as RowNumber from (" + sql + ")" + Where(where) + ")"
                + " where RowNumber between @startindex and @endindex order by RowNumber";
            return DbHelperSQLite.Query(connectionString, paged, all.ToArray());
        }

        /// <summary>
        /// Pivot of readings: the readings query returns one row per reading with the rowKeys and columnKeys columns
        /// (columnKeys include Channel) and Data, Name, Unit. The result has one row per rowKeys and one column per
        /// columnKeys read, in their order, headed by Name (with the channel when several columns share the name)
        /// and, when unit is true, "(Unit)". parameters holds those of readings; the pivot adds its own.
        /// </summary>
        protected string Pivot(string readings, string rowKeys, string columnKeys, bool unit, List<SqliteParameter> parameters)
        {
            // First pass: one row per distinct columnKeys combination in the readings, sorted by
            // columnKeys, with one Name and Unit each (max picks one if they differ).
            List<DataRow> columns = DbHelperSQLite.Query(connectionString, "select " + columnKeys + ", max(Name) as Name, max(Unit) as Unit from (" + readings + ")"
                + " group by " + columnKeys + " order by " + columnKeys, parameters.ToArray()).Tables[0].Rows.Cast<DataRow>().ToList();
            StringBuilder sql = new StringBuilder("select " + rowKeys);
            foreach (DataRow column in columns)
            {
                string name = column["Name"].ToString();
                // Two columns named Temp on channels 1 and 2 become Temp1 and Temp2, or Temp1(C)
                // when unit is true and Unit is C; a name used once gets no channel, and an empty
                // Unit adds no brackets.
                string header = name + (columns.Count(c => c["Name"].ToString() == name) > 1 ? column["Channel"].ToString() : "")
                    + (unit && column["Unit"].ToString() != "" ? "(" + column["Unit"] + ")" : "");
                List<string> match = new List<string>();
                foreach (string key in SplitList(columnKeys))
                {
                    // Names are numbered from the list's current count, so they never clash with
                    // the readings' own parameters; the caller must run the returned SQL with this
                    // same list.
                    string value = "@pivot" + parameters.Count;
                    parameters.Add(new SqliteParameter(value, column[key]));
                    // "is" rather than "=" lets a NULL key value match readings whose key is NULL.
                    match.Add(key + " is " + value);
                }
                // Each output column takes the Data of the reading whose keys match, with max
                // keeping the largest if a group has several; double quotes in the header are
                // doubled to keep the quoted name valid.
                sql.Append(", max(case when " + string.Join(" and ", match) + " then Data end) as \"" + header.Replace("\"", "\"\"") + "\"");
            }
            // The readings query runs twice, once for the headers and once here grouped by
            // rowKeys; with no readings the result has only the rowKeys columns.
            return sql.Append(" from (" + readings + ") group by " + rowKeys).ToString();
        }

        /// <summary>
        /// 满足条件的记录数
        /// </summary>
        protected int Count(string where, params SqliteParameter[] parameters)
        {
            // count(1) never yields NULL, so the conversion always gets a number; an empty where
            // counts the whole table.
            return Convert.ToInt32(DbHelperSQLite.GetSingle(connectionString, "select count(1) from " + tableName + Where(where), parameters));
        }

        /// <summary>
        /// 删除满足条件的记录，返回删除的行数
        /// </summary>
        protected int DeleteWhere(string where, params SqliteParameter[] parameters)
        {
            return DbHelperSQLite.ExecuteSql(connectionString, "delete from " + tableName + Where(where), parameters);
        }

        /// <summary>
        /// " where ..." ，条件为空时为空串（全部行）
        /// </summary>
        protected static string Where(string where)
        {
            // Whitespace-only text counts as empty and selects every row.
            return string.IsNullOrWhiteSpace(where) ? "" : " where " + where;
        }

        /// <summary>
        /// " order by ..." ，为空时按主键
        /// </summary>
        protected string OrderBy(string orderby)
        {
            // For a table keyed by ID, an empty orderby gives " order by ID", and "Time desc"
            // gives " order by Time desc".
            return " order by " + (string.IsNullOrWhiteSpace(orderby) ? keyName : orderby);
        }

        /// <summary>
        /// 逗号列表中的每一项作为一个参数加入 parameters，返回 "@name0,@name1,..."；空列表为 "null"（不匹配任何行）
        /// </summary>
        protected static string InList(string list, string name, List<SqliteParameter> parameters)
        {
            List<string> names = new List<string>();
            foreach (string item in SplitList(list))
            {
                // Numbering from the list's current count lets several InList calls share one
                // list, such as an area list followed by an id list, without repeating a name.
                string parameter = "@" + name + parameters.Count;
                parameters.Add(new SqliteParameter(parameter, item));
                names.Add(parameter);
            }
            // Items are always bound as strings, whatever the column's type.
            return names.Count == 0 ? "null" : string.Join(",", names);
        }

        /// <summary>
        /// 结果的第一行，没有行时为 null
        /// </summary>
        protected static DataRow FirstRow(DataSet ds)
        {
            // Query results always hold one table, so Tables[0] exists even when there are no
            // rows.
            return ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0] : null;
        }

        static string[] SplitList(string list)
        {
            // Null gives an empty array; items are trimmed and blanks dropped, so " a, ,b " gives
            // a and b.
            return (list ?? "").Split(',').Select(s => s.Trim()).Where(s => s != "").ToArray();
        }

        /// <summary>
        /// keys 为空时为 "*"
        /// </summary>
        protected static string Columns(string keys)
        {
            return string.IsNullOrWhiteSpace(keys) ? "*" : keys;
        }

        /// <summary>
        /// keys 列出的列；为空时为表中除自增列外、模型有属性的全部列
        /// </summary>
        string[] WriteColumns(string keys)
        {
            if (!string.IsNullOrWhiteSpace(keys))
            {
                return SplitList(keys);
            }
            // Reads the table's column names from the database on every call, in declared order.
            DataSet ds = DbHelperSQLite.Query(connectionString, "select name from pragma_table_info(@table)", new SqliteParameter("@table", tableName));
            // Keeps only columns with a model property, compared without case, and drops the key
            // column so SQLite assigns it.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["name"])
                .Where(c => Properties.ContainsKey(c) && !c.Equals(keyName, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        /// <summary>
        /// select columns from source（表名或带括号的子查询），满足 where，按 orderby 排序（为空时按主键），后接 limit
        /// </summary>
        protected DataSet Query(string columns, string source, string where, string orderby, string limit, params SqliteParameter[] parameters)
        {
            // Query("*", "T", "A=1", "", " limit 1") gives select * from T where A=1 order by the
            // key limit 1; limit must bring its own leading space.
            return DbHelperSQLite.Query(connectionString, "select " + columns + " from " + source + Where(where) + OrderBy(orderby) + limit, parameters);
        }

        static List<SqliteParameter> Parameters(T model, IEnumerable<string> columns)
        {
            // Properties[c] throws KeyNotFoundException for a listed column with no writable
            // property; null values are turned into DBNull later in DbHelperSQLite.
            return columns.Select(c => new SqliteParameter("@" + c, Properties[c].GetValue(model))).ToList();
        }

        #endregion
    }
}
