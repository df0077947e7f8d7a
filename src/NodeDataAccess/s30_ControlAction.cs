/*
 * Data access for s30_ControlAction with overloads that fetch one model or a list restricted to
 * the given key columns.
 */
using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_ControlAction
    /// </summary>
    public class s30_ControlAction : DataAccessBase<Angel.IOT3.NodeModel.s30_ControlAction>
    {
        public s30_ControlAction(string connectionString) : base(connectionString, "s30_ControlAction", "ID")
        {
        }

        /// <summary>
        /// 得到一个对象实体，只读 keys 列
        /// </summary>
        public Angel.IOT3.NodeModel.s30_ControlAction GetModel(string where, string keys)
        {
            // The empty string fills the order argument, leaving where and the keys column list as
            // the caller's only inputs.
            return GetModel(where, "", keys);
        }

        /// <summary>
        /// 获得数据列表，只取 keys 列
        /// </summary>
        public DataSet GetList(string where, string keys)
        {
            // Same pattern as the GetModel overload, returning every matching row.
            return GetList(where, "", keys);
        }
    }
}
