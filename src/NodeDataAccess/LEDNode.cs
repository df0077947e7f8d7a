/*
 * Data access for the LEDNode table, keyed by ID, adding an existence check and a delete that both
 * match a row on LEDNumber and ID together through parameterised conditions.
 */
using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:LEDNode
    /// </summary>
    public class LEDNode : DataAccessBase<Angel.IOT3.NodeModel.LEDNode>
    {
        public LEDNode(string connectionString) : base(connectionString, "LEDNode", "ID")
        {
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string LEDNumber, int ID)
        {
            // Returns true when Count finds at least one matching row; a zero count gives false.
            return Count("LEDNumber=@LEDNumber and ID=@ID", new SqliteParameter("@LEDNumber", LEDNumber), new SqliteParameter("@ID", ID)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string LEDNumber, int ID)
        {
            // Returns true only when DeleteWhere reports one or more rows removed.
            return DeleteWhere("LEDNumber=@LEDNumber and ID=@ID", new SqliteParameter("@LEDNumber", LEDNumber), new SqliteParameter("@ID", ID)) > 0;
        }
    }
}
