/*
 * Data access for s30_IODevice with a list overload taking a filter and an order.
 */
using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_IODevice
    /// </summary>
    public class s30_IODevice : DataAccessBase<Angel.IOT3.NodeModel.s30_IODevice>
    {
        public s30_IODevice(string connectionString) : base(connectionString, "s30_IODevice", "ID")
        {
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string where, string orderby)
        {
            // The empty third argument fills the column slot.
            return GetList(where, orderby, "");
        }
    }
}
