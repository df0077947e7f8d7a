/*
 * Data access for the SystemMoniter table, with one extra query that returns a row by ID as a raw
 * DataSet instead of a model.
 */
using System.Data;
using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:SystemMoniter
    /// </summary>
    public class SystemMoniter : DataAccessBase<Angel.IOT3.NodeModel.SystemMoniter>
    {
        public SystemMoniter(string connectionString) : base(connectionString, "SystemMoniter", "ID")
        {
        }

        /// <summary>
        /// 得到一条记录，作为 DataSet
        /// </summary>
        public DataSet GetaModel(int id)
        {
            // Calls DbHelperSQLite directly, not the base helpers, with @id bound and the
            // connection string held by the base.
            return DbHelperSQLite.Query(connectionString, "select * from SystemMoniter where ID=@id", new SqliteParameter("@id", id));
        }
    }
}
