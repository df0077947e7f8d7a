/*
 * Data access for s30_NodeActuator with a GetModel overload taking a filter and an order.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_NodeActuator
    /// </summary>
    public class s30_NodeActuator : DataAccessBase<Angel.IOT3.NodeModel.s30_NodeActuator>
    {
        public s30_NodeActuator(string connectionString) : base(connectionString, "s30_NodeActuator", "ID")
        {
        }

        /// <summary>
        /// 得到满足条件、按 orderby 排序的第一个对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.s30_NodeActuator GetModel(string where, string orderby)
        {
            // orderby decides which matching actuator comes first; the empty third argument fills
            // the column slot.
            return GetModel(where, orderby, "");
        }
    }
}
