/*
 * Data access for s30_Firmware keyed by ID, with a GetModel overload that reads only the listed
 * columns.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_Firmware
    /// </summary>
    public class s30_Firmware : DataAccessBase<Angel.IOT3.NodeModel.s30_Firmware>
    {
        public s30_Firmware(string connectionString) : base(connectionString, "s30_Firmware", "ID")
        {
        }

        /// <summary>
        /// 得到一个对象实体，只读 keys 列
        /// </summary>
        public Angel.IOT3.NodeModel.s30_Firmware GetModel(string where, string keys)
        {
            // The empty middle argument fills the order slot.
            return GetModel(where, "", keys);
        }
    }
}
