using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_NodeAStatus
    /// </summary>
    public class s30_NodeAStatus : DataAccessBase<Angel.IOT3.NodeModel.s30_NodeAStatus>
    {
        /// <summary>
        /// Actuator status rows with the actuator's name from s30_NodeActuator, matched by UniqueID and ActuatorNo.
        /// </summary>
        const string ActuatorNameSql = "select t.*, a.ActuatorName from s30_NodeAStatus t"
            + " left join s30_NodeActuator a on a.UniqueID = t.UniqueID and a.ActuatorNo = t.ActuatorNo";

        public s30_NodeAStatus(string connectionString) : base(connectionString, "s30_NodeAStatus", "ID")
        {
        }

        /// <summary>
        /// 得到一个带执行器名称对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.s30_NodeAStatus GetModelActuatorName(string where)
        {
            return DataRowToModelActuatorName(SelectFirst(ActuatorNameSql, where, ""));
        }

        /// <summary>
        /// 获得带执行器名称的数据列表
        /// </summary>
        public DataSet GetListActuatorName(string where)
        {
            return Select(ActuatorNameSql, where, "");
        }

        /// <summary>
        /// 得到一个对象实体，带执行器名称
        /// </summary>
        public Angel.IOT3.NodeModel.s30_NodeAStatus DataRowToModelActuatorName(DataRow row)
        {
            return DataRowToModel(row);
        }
    }
}
