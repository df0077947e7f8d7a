using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:vw_iot_SensorNodeList
    /// </summary>
    public class vw_iot_SensorNodeList : DataAccessBase<Angel.IOT3.NodeModel.vw_iot_SensorNodeList>
    {
        // Each node with SensorsName: the names of its product's sensors, by SensorNo and Channel, comma separated.
        const string WithSensorsName = "select v.*, (select group_concat(ShortName) from (select s.ShortName from ProductSensor p join Sensor s on s.SensorNo = p.SensorNo"
            + " where p.ProductID = v.ProductID order by p.SensorNo, p.Channel)) as SensorsName from vw_iot_SensorNodeList v";

        public vw_iot_SensorNodeList(string connectionString) : base(connectionString, "vw_iot_SensorNodeList", "ID")
        {
        }

        /// <summary>
        /// 得到满足条件、按 orderby 排序的第一个对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.vw_iot_SensorNodeList GetModel(string where, string orderby)
        {
            return GetModel(where, orderby, "");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string where, string orderby)
        {
            return GetList(where, orderby, "");
        }

        /// <summary>
        /// 得到一个带传感器名称的对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.vw_iot_SensorNodeList GetModelWithSensorsName(string where, string orderby)
        {
            return DataRowToModel(SelectFirst(WithSensorsName, where, orderby));
        }

        /// <summary>
        /// 获得带传感器名称的数据列表
        /// </summary>
        public DataSet GetListWithSensorsName(string where, string orderby)
        {
            return Select(WithSensorsName, where, orderby);
        }

        /// <summary>
        /// 分页获取带传感器名称的数据列表
        /// </summary>
        public DataSet GetListByPageWithSensorsName(string where, string orderby, int startindex, int endindex)
        {
            return Page(WithSensorsName, where, orderby, startindex, endindex, "");
        }

        /// <summary>
        /// 得到一个带传感器名称的对象实体
        /// </summary>
        public Angel.IOT3.NodeModel.vw_iot_SensorNodeList DataRowToModelWithSensorsName(DataRow row)
        {
            return DataRowToModel(row);
        }

        /// <summary>
        /// 满足条件的节点上、传感器编号在 sensornos（如 "1,3"）中的传感器
        /// </summary>
        public DataSet getNodeSensorbySensorIDList(string where, string sensornos)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            return NodeSensors("ShortName", "SensorNo in (" + InList(sensornos, "SensorNo", parameters) + ")", where, parameters.ToArray());
        }

        /// <summary>
        /// 满足条件的节点上、编号为 sensorno 的传感器
        /// </summary>
        public DataSet getNodeSensorbySensorIDList(string where, int sensorno)
        {
            return NodeSensors("ShortName", "SensorNo=@SensorNo", where, new SqliteParameter("@SensorNo", sensorno));
        }

        /// <summary>
        /// 满足条件的节点上、编号为 sensorno 的传感器，名称为英文（EnName）
        /// </summary>
        public DataSet getNodeSensorbySensorIDEnList(string where, int sensorno)
        {
            return NodeSensors("EnName", "SensorNo=@SensorNo", where, new SqliteParameter("@SensorNo", sensorno));
        }

        /// <summary>
        /// Node and sensor rows (the node's columns, SensorNo, Channel and the sensor's name column) that match filter and where.
        /// </summary>
        DataSet NodeSensors(string name, string filter, string where, params SqliteParameter[] parameters)
        {
            string sql = "select * from (select v.*, p.SensorNo, p.Channel, s." + name + " from vw_iot_SensorNodeList v join ProductSensor p on p.ProductID = v.ProductID"
                + " left join Sensor s on s.SensorNo = p.SensorNo) where " + filter;
            return Select(sql, where, "NodeNo, SensorNo, Channel", parameters);
        }
    }
}
