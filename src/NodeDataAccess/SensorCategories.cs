/*
 * Data access for the SensorCategories table keyed by ID, adding a GetModel overload that reads
 * only the listed key columns.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:SensorCategories
    /// </summary>
    public class SensorCategories : DataAccessBase<Angel.IOT3.NodeModel.SensorCategories>
    {
        public SensorCategories(string connectionString) : base(connectionString, "SensorCategories", "ID")
        {
        }

        /// <summary>
        /// 得到一个对象实体，只读 keys 列
        /// </summary>
        public Angel.IOT3.NodeModel.SensorCategories GetModel(string where, string keys)
        {
            // The empty middle argument fills the order slot; only where and keys come from the
            // caller.
            return GetModel(where, "", keys);
        }
    }
}
