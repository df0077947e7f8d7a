using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_NodeSensor
    /// </summary>
    public class s30_NodeSensor : DataAccessBase<Angel.IOT3.NodeModel.s30_NodeSensor>
    {
        /// <summary>
        /// Node sensors with their sensor type's name (Sensor.ShortName, matched by SensorNo) as SensorName.
        /// </summary>
        const string SensorSql = "select n.*, s.ShortName as SensorName from s30_NodeSensor n left join Sensor s on s.SensorNo = n.SensorNo";

        public s30_NodeSensor(string connectionString) : base(connectionString, "s30_NodeSensor", "ID")
        {
        }

        /// <summary>
        /// 得到满足条件、按 orderby 排序的第一个对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.s30_NodeSensor GetModel(string where, string orderby)
        {
            return GetModel(where, orderby, "");
        }

        /// <summary>
        /// 得到一个带有传感器类型名称的对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.s30_NodeSensor GetModelSensor(string where, string orderby)
        {
            return DataRowToModelSensor(SelectFirst(SensorSql, where, orderby));
        }

        /// <summary>
        /// 获得带有传感器类型名称的传感器列表
        /// </summary>
        public DataSet GetListSensor(string where, string orderby)
        {
            return Select(SensorSql, where, orderby);
        }

        /// <summary>
        /// 得到一个对象实体，带传感器类型名称
        /// </summary>
        public Angel.IOT3.NodeModel.s30_NodeSensor DataRowToModelSensor(DataRow row)
        {
            return DataRowToModel(row);
        }
    }
}
