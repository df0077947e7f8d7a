/*
 * Data access for s30_HostActuator whose two-argument overloads take a filter and an order and
 * pass an empty column list.
 */
using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_HostActuator
    /// </summary>
    public class s30_HostActuator : DataAccessBase<Angel.IOT3.NodeModel.s30_HostActuator>
    {
        public s30_HostActuator(string connectionString) : base(connectionString, "s30_HostActuator", "ID")
        {
        }

        /// <summary>
        /// 得到满足条件、按 orderby 排序的第一个对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.s30_HostActuator GetModel(string where, string orderby)
        {
            // orderby decides which matching actuator comes first; the empty third argument fills
            // the column slot.
            return GetModel(where, orderby, "");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string where, string orderby)
        {
            return GetList(where, orderby, "");
        }
    }
}
