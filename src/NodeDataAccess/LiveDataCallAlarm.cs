/*
 * Counts alarm calls in LiveDataCallAlarm per node and sensor for a comma list of node numbers,
 * either all at once or as one page. Both public methods build the same grouped query through
 * Counts, which hands a fresh parameter list to InList for the node numbers, then pass the text,
 * the ordering and those parameters on to Select or Page. The inner join to SensorNode counts only
 * calls whose UniqueID matches a node, while the left join to Sensor keeps calls with no sensor
 * row, giving a null ShortName.
 */
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:LiveDataCallAlarm
    /// </summary>
    public class LiveDataCallAlarm : DataAccessBase<Angel.IOT3.NodeModel.LiveDataCallAlarm>
    {
        public LiveDataCallAlarm(string connectionString) : base(connectionString, "LiveDataCallAlarm", "ID")
        {
        }

        /// <summary>
        /// 获得数据列表[Echart报警统计]
        /// </summary>
        public DataSet GetLiveDataCallAlarm(string orderby, string nodenolist)
        {
            // Starts empty so the only parameters sent are those built for the node list.
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            return Select(Counts(nodenolist, parameters), "", CountOrder(orderby), parameters.ToArray());
        }

        /// <summary>
        /// 分页获得数据列表[Echart报警统计]
        /// </summary>
        public DataSet GetLiveDataCallAlarmByPage(string nodenolist, string orderby, int startIndex, int endIndex)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            return Page(Counts(nodenolist, parameters), "", CountOrder(orderby), startIndex, endIndex, "", parameters.ToArray());
        }

        /// <summary>
        /// Alarm calls counted (AlarmCount) per node and sensor for the nodes numbered in nodenolist,
        /// with the node's NodeNo and Location and the sensor's ShortName.
        /// </summary>
        static string Counts(string nodenolist, List<SqliteParameter> parameters)
        {
            return "select n.NodeNo, n.UniqueID, n.Location, c.SensorNo, s.ShortName, count(1) as AlarmCount"
                + " from LiveDataCallAlarm c join SensorNode n on n.UniqueID = c.UniqueID left join Sensor s on s.SensorNo = c.SensorNo"
                + " where n.NodeNo in (" + InList(nodenolist, "node", parameters) + ")"
                + " group by n.NodeNo, n.UniqueID, n.Location, c.SensorNo, s.ShortName";
        }

        static string CountOrder(string orderby)
        {
            // A null, empty or blank orderby falls back to NodeNo, then SensorNo.
            return string.IsNullOrWhiteSpace(orderby) ? "NodeNo, SensorNo" : orderby;
        }
    }
}
