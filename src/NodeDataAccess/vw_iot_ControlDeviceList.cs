/*
 * Data access for the vw_iot_ControlDeviceList view with a list overload restricted to the given
 * columns.
 */
using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:vw_iot_ControlDeviceList
    /// </summary>
    public class vw_iot_ControlDeviceList : DataAccessBase<Angel.IOT3.NodeModel.vw_iot_ControlDeviceList>
    {
        public vw_iot_ControlDeviceList(string connectionString) : base(connectionString, "vw_iot_ControlDeviceList", "ID")
        {
        }

        /// <summary>
        /// 获得数据列表，只取 keys 列
        /// </summary>
        public DataSet GetList(string where, string keys)
        {
            // The empty middle argument fills the order slot; keys selects the columns.
            return GetList(where, "", keys);
        }
    }
}
