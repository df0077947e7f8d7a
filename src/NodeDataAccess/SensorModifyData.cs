/*
 * Data access for the SensorModifyData table, with existence and delete operations that match a
 * row on both SensorNo and ID.
 */
using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:SensorModifyData
    /// </summary>
    public class SensorModifyData : DataAccessBase<Angel.IOT3.NodeModel.SensorModifyData>
    {
        public SensorModifyData(string connectionString) : base(connectionString, "SensorModifyData", "ID")
        {
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SensorNo, int ID)
        {
            // True when at least one row matches both values; the values are bound as parameters,
            // not pasted into the SQL text.
            return Count("SensorNo=@SensorNo and ID=@ID", new SqliteParameter("@SensorNo", SensorNo), new SqliteParameter("@ID", ID)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int SensorNo, int ID)
        {
            // Returns true only when DeleteWhere reports a positive count, so an unknown pair
            // yields false.
            return DeleteWhere("SensorNo=@SensorNo and ID=@ID", new SqliteParameter("@SensorNo", SensorNo), new SqliteParameter("@ID", ID)) > 0;
        }
    }
}
