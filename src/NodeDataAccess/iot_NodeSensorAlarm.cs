/*
 * Data access for iot_NodeSensorAlarm, including a list query that adds each alarm's sensor
 * ShortName by joining Sensor on SensorNo.
 */
using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:iot_NodeSensorAlarm
    /// </summary>
    public class iot_NodeSensorAlarm : DataAccessBase<Angel.IOT3.NodeModel.iot_NodeSensorAlarm>
    {
        public iot_NodeSensorAlarm(string connectionString) : base(connectionString, "iot_NodeSensorAlarm", "ID")
        {
        }

        /// <summary>
        /// 获得带传感器名称（ShortName）的数据列表
        /// </summary>
        public DataSet GetListName(string where)
        {
            // The left join keeps alarms whose SensorNo has no Sensor row; their ShortName is
            // null.
            return Select("select a.*, s.ShortName from iot_NodeSensorAlarm a left join Sensor s on s.SensorNo = a.SensorNo", where, "");
        }

        /// <summary>
        /// 得到一个带传感器名称的对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.iot_NodeSensorAlarm DataRowToModelName(DataRow row)
        {
            // Same mapping as DataRowToModel; meant for rows returned by GetListName.
            return DataRowToModel(row);
        }
    }
}
