/*
 * Data access for the ControlActionInfo table keyed by ID, with a check and a delete that match a
 * row only when both AreaID and ID agree. Both build a parameterised condition for the base
 * class's Count and DeleteWhere and report true when at least one row matched.
 */
using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:ControlActionInfo
    /// </summary>
    public class ControlActionInfo : DataAccessBase<Angel.IOT3.NodeModel.ControlActionInfo>
    {
        public ControlActionInfo(string connectionString) : base(connectionString, "ControlActionInfo", "ID")
        {
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int AreaID, int ID)
        {
            return Count("AreaID=@AreaID and ID=@ID", new SqliteParameter("@AreaID", AreaID), new SqliteParameter("@ID", ID)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int AreaID, int ID)
        {
            return DeleteWhere("AreaID=@AreaID and ID=@ID", new SqliteParameter("@AreaID", AreaID), new SqliteParameter("@ID", ID)) > 0;
        }
    }
}
