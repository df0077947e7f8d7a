using System.Data;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:s30_ModuleTypeInfo
    /// </summary>
    public class s30_ModuleTypeInfo : DataAccessBase<Angel.IOT3.NodeModel.s30_ModuleTypeInfo>
    {
        /// <summary>
        /// Module type entries with the sensor's name (Sensor.ShortName, matched by SensorNo) as SensorName.
        /// </summary>
        const string SensorNameSql = "select i.*, s.ShortName as SensorName from s30_ModuleTypeInfo i left join Sensor s on s.SensorNo = i.SensorNo";

        public s30_ModuleTypeInfo(string connectionString) : base(connectionString, "s30_ModuleTypeInfo", "ID")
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
        /// 获得数据列表，查询传感器名
        /// </summary>
        public DataSet GetListSensorName(string where, string orderby)
        {
            return Select(SensorNameSql, where, orderby);
        }

        /// <summary>
        /// 得到一个对象实体，带传感器名
        /// </summary>
        public Angel.IOT3.NodeModel.s30_ModuleTypeInfo DataRowToModelSensorName(DataRow row)
        {
            return DataRowToModel(row);
        }
    }
}
