using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_IODeviceInfo
    /// </summary>
    public class s30_IODeviceInfo : DataAccessBase<Angel.IOT3.NodeModel.s30_IODeviceInfo>
    {
        /// <summary>
        /// IO device info rows with their IO device's DeviceName and DeviceType (s30_IODevice.ID = IODeviceID).
        /// </summary>
        const string IODeviceSql = "select i.*, d.DeviceName, d.DeviceType from s30_IODeviceInfo i left join s30_IODevice d on d.ID = i.IODeviceID";

        public s30_IODeviceInfo(string connectionString) : base(connectionString, "s30_IODeviceInfo", "ID")
        {
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string where, string orderby)
        {
            return GetList(where, orderby, "");
        }

        /// <summary>
        /// 获得带IO设备信息的数据列表
        /// </summary>
        public DataSet GetListIODevice(string where, string orderby)
        {
            return Select(IODeviceSql, where, orderby);
        }

        /// <summary>
        /// 分页获取带IO设备信息的数据列表
        /// </summary>
        public DataSet GetListByPageIODevice(string where, string orderby, int startindex, int endindex)
        {
            return Page(IODeviceSql, where, orderby, startindex, endindex, "");
        }

        /// <summary>
        /// 得到一个对象实体，带IO设备信息
        /// </summary>
        public Angel.IOT3.NodeModel.s30_IODeviceInfo DataRowToModelIODevice(DataRow row)
        {
            return DataRowToModel(row);
        }
    }
}
