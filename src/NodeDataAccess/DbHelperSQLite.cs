/*
 * Runs SQL against SQLite through Microsoft.Data.Sqlite, opening a new connection for each call
 * and disposing it before returning, so no connection or transaction spans two calls. Query copies
 * a reader into a one-table DataSet, ExecuteSql returns the affected-row count, and GetSingle
 * returns the first value of the first row. All three bind through Command, which opens the
 * connection and converts DateTime, decimal and null values first.
 */
using System;
using System.Data;
using Microsoft.Data.Sqlite;

namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问基础类：在一个 SQLite 连接字符串上执行带参数的 SQL
    /// </summary>
    public static class DbHelperSQLite
    {
        /// <summary>
        /// 执行查询语句，返回只有一个表的 DataSet（没有行时也有这个表）
        /// </summary>
        public static DataSet Query(string connectionString, string sql, params SqliteParameter[] parameters)
        {
            // Connection, command and reader are disposed in reverse order, even when the query
            // throws.
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteCommand cmd = Command(connection, sql, parameters))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                // SQLite types each value, not each column, so the columns hold objects.
                DataTable table = new DataTable("ds");
                // Columns come from the reader's field names, so a query with no rows still yields
                // a table with its columns.
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), typeof(object));
                }
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
                DataSet ds = new DataSet();
                ds.Tables.Add(table);
                return ds;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string connectionString, string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteCommand cmd = Command(connection, sql, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object），没有结果时为 null
        /// </summary>
        public static object GetSingle(string connectionString, string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteCommand cmd = Command(connection, sql, parameters))
            {
                object obj = cmd.ExecuteScalar();
                // A SQL NULL result also becomes null, so callers see the same value for no row
                // and for NULL; Convert.ToInt32(null) then gives 0.
                return obj == DBNull.Value ? null : obj;
            }
        }

        static SqliteCommand Command(SqliteConnection connection, string sql, SqliteParameter[] parameters)
        {
            // Command opens the connection itself, so every caller gets a command that is ready to
            // execute.
            connection.Open();
            SqliteCommand cmd = new SqliteCommand(sql, connection);
            foreach (SqliteParameter p in parameters)
            {
                // Times are stored as text, and decimals as numbers rather than the provider's text.
                if (p.Value is DateTime time)
                {
                    // The fixed format gives text that sorts in time order to the second, dropping
                    // fractions of a second and the DateTime kind.
                    p.Value = time.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else if (p.Value is decimal number)
                {
                    // The conversion overwrites Value on the caller's own parameter object, and a
                    // decimal may lose precision as a double.
                    p.Value = (double)number;
                }
                else if (p.Value == null)
                {
                    p.Value = DBNull.Value;
                }
                cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}
