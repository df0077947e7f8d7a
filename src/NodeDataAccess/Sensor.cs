/*
 * Lists the sensors on given nodes, taken from the ProductSensor rows of each node's product and
 * named from Sensor. Both public lists pass a select list and an ordering to the private Query,
 * which appends the shared NodeSensors join, has InList build parameters for the node numbers, and
 * maps each row of the first result table to the requested view type. A product sensor with no
 * Sensor row still appears, with null names and unit.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.Sqlite;
using Angel.IOT3.NodeModel.DataView;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:Sensor
    /// </summary>
    public class Sensor : DataAccessBase<Angel.IOT3.NodeModel.Sensor>
    {
        // The sensors of a node are the ProductSensor rows of the node's product, named by Sensor.
        const string NodeSensors = " from SensorNode n join ProductSensor p on p.ProductID = n.ProductID left join Sensor s on s.SensorNo = p.SensorNo where n.NodeNo in (";

        public Sensor(string connectionString) : base(connectionString, "Sensor", "ID")
        {
        }

        /// <summary>
        /// 得到一个对象实体，只读 keys 列
        /// </summary>
        public Angel.IOT3.NodeModel.Sensor GetModel(string where, string keys)
        {
            return GetModel(where, "", keys);
        }

        /// <summary>
        /// 节点上的传感器，nodenos 为逗号分隔的节点编号，如 "1,3"
        /// </summary>
        public List<SensorView> GetSensorListByNodeNoString(string nodenos)
        {
            return Query<SensorView>("select n.NodeNo, n.UniqueID, n.Location, p.SensorNo, p.Channel, s.ShortName, s.EnName, s.Unit", nodenos, " order by n.NodeNo, p.SensorNo, p.Channel");
        }

        /// <summary>
        /// 这些节点上的传感器，不分节点、不重复
        /// </summary>
        public List<SView> GetSViewByNodeNoString(string nodenos)
        {
            // Distinct merges a sensor and channel that appear on several of the nodes into one
            // row.
            return Query<SView>("select distinct p.SensorNo, p.Channel, s.ShortName, s.EnName, s.Unit", nodenos, " order by p.SensorNo, p.Channel");
        }

        List<V> Query<V>(string select, string nodenos, string order) where V : class, new()
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            // The closing parenthesis ends the in list opened at the end of NodeSensors, so the
            // order text must follow it.
            DataSet ds = DbHelperSQLite.Query(connectionString, select + NodeSensors + InList(nodenos, "NodeNo", parameters) + ")" + order, parameters.ToArray());
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => RowToModel<V>(r, "")).ToList();
        }
    }
}
