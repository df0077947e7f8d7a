using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:LatestData
    /// A reading is in alarm when its node, sensor and channel have a setting in iot_NodeSensorAlarm
    /// and it lies below MinValue or above MaxValue (a reading equal to a limit is not in alarm).
    /// The where and order text of the list queries apply to the columns each query returns.
    /// </summary>
    public class LatestData : DataAccessBase<Angel.IOT3.NodeModel.LatestData>
    {
        const string Setting = "a.UniqueID = d.UniqueID and a.SensorNo = d.SensorNo and a.Channel = d.Channel";
        const string OutOfRange = "(d.Data < a.MinValue or d.Data > a.MaxValue)";

        public LatestData(string connectionString) : base(connectionString, "LatestData", "LatestDataID")
        {
        }

        /// <summary>
        /// 获得一个节点的最新数据列表
        /// </summary>
        public DataSet GetListByUnique(string where, string uniqueid, string orderby)
        {
            return Select("select * from LatestData where UniqueID = @uniqueid", where, orderby, new SqliteParameter("@uniqueid", uniqueid));
        }

        /// <summary>
        /// 获得警报数据列表
        /// </summary>
        public DataSet GetListAlarm(string where, string orderby)
        {
            return Select(AlarmList("ShortName", false), where, orderby);
        }

        /// <summary>
        /// 获得警报数据列表（英文）
        /// </summary>
        public DataSet GetListAlarmEn(string where, string orderby)
        {
            return Select(AlarmList("EnName", false), where, orderby);
        }

        /// <summary>
        /// 获得数据列表[范围报警]
        /// </summary>
        public DataSet GetListRange(string where, string orderby)
        {
            return Select(AlarmList("ShortName", true), where, orderby);
        }

        /// <summary>
        /// 获得数据列表[范围报警]（英文）
        /// </summary>
        public DataSet GetListEnRange(string where, string orderby)
        {
            return Select(AlarmList("EnName", true), where, orderby);
        }

        /// <summary>
        /// 获得报警数据列表
        /// </summary>
        public DataSet GetListbyalarm(string where)
        {
            return Select(InAlarm(""), where, "");
        }

        /// <summary>
        /// 获取语音报警列表
        /// </summary>
        public DataSet GetyuyinListbyalarm(string where)
        {
            return Select(InAlarm(" and a.IsVoice = 1"), where, "");
        }

        /// <summary>
        /// 获得列表[警报同步]
        /// </summary>
        public DataSet GetListbyalarmWithalarm(string where)
        {
            return Select("select d.*, a.ID as AlarmID, a.MinValue, a.MaxValue, a.IsVoice from LatestData d join iot_NodeSensorAlarm a on " + Setting
                + " where " + OutOfRange, where, "");
        }

        /// <summary>
        /// 分页获得所有节点最后时间的数据
        /// </summary>
        public DataSet GetLastData(string orderby, int beginindex, int endindex, bool unit, string nodelist)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            string readings = "select n.NodeNo, n.UniqueID, n.Location, d.CollectionTime, d.SensorNo, d.Channel, d.Data, ifnull(s.ShortName, d.SensorNo) as Name, s.Unit"
                + " from SensorNode n join LatestData d on d.UniqueID = n.UniqueID left join Sensor s on s.SensorNo = d.SensorNo"
                + " where n.NodeNo in (" + InList(nodelist, "node", parameters) + ")"
                + " and d.CollectionTime = (select max(CollectionTime) from LatestData where UniqueID = n.UniqueID)";
            string pivot = Pivot(readings, "NodeNo, UniqueID, Location, CollectionTime", "SensorNo, Channel", unit, parameters);
            return Page(pivot, "", string.IsNullOrWhiteSpace(orderby) ? "NodeNo" : orderby, beginindex, endindex, "", parameters.ToArray());
        }

        /// <summary>
        /// Latest readings with the sensor name (nameColumn of Sensor), unit, alarm limits and IsAlarm (1/0);
        /// outOfRangeOnly keeps only the readings in alarm.
        /// </summary>
        static string AlarmList(string nameColumn, bool outOfRangeOnly)
        {
            return "select d.*, s." + nameColumn + ", s.Unit, a.MinValue, a.MaxValue, case when " + OutOfRange + " then 1 else 0 end as IsAlarm"
                + " from LatestData d left join Sensor s on s.SensorNo = d.SensorNo left join iot_NodeSensorAlarm a on " + Setting
                + (outOfRangeOnly ? " where " + OutOfRange : "");
        }

        /// <summary>
        /// The LatestData rows in alarm under a setting that also meets condition.
        /// </summary>
        static string InAlarm(string condition)
        {
            return "select d.* from LatestData d where exists (select 1 from iot_NodeSensorAlarm a where " + Setting + " and " + OutOfRange + condition + ")";
        }
    }
}
