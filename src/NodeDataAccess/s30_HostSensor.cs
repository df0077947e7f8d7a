using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_HostSensor
    /// </summary>
    public class s30_HostSensor : DataAccessBase<Angel.IOT3.NodeModel.s30_HostSensor>
    {
        /// <summary>
        /// Host sensors with the sensor's name (Sensor.ShortName, matched by SensorNo) as SensorName.
        /// </summary>
        const string SensorNameSql = "select h.*, s.ShortName as SensorName from s30_HostSensor h left join Sensor s on s.SensorNo = h.SensorNo";

        public s30_HostSensor(string connectionString) : base(connectionString, "s30_HostSensor", "ID")
        {
        }

        /// <summary>
        /// 得到满足条件、按 orderby 排序的第一个对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.s30_HostSensor GetModel(string where, string orderby)
        {
            return GetModel(where, orderby, "");
        }

        /// <summary>
        /// 得到一个对象实体，查询传感器名
        /// </summary>
        public Angel.IOT3.NodeModel.s30_HostSensor GetModelSensorName(string where, string orderby)
        {
            return DataRowToModelSensorName(SelectFirst(SensorNameSql, where, orderby));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string where, string orderby)
        {
            return GetList(where, orderby, "");
        }

        /// <summary>
        /// 获得数据列表，查询传感器名
        /// </summary>
        public DataSet GetListSensorName(string where, string orderby)
        {
            return Select(SensorNameSql, where, orderby);
        }

        /// <summary>
        /// 得到一个对象实体，带传感器名
        /// </summary>
        public Angel.IOT3.NodeModel.s30_HostSensor DataRowToModelSensorName(DataRow row)
        {
            return DataRowToModel(row);
        }
    }
}
