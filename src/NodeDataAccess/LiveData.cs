using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Microsoft.Data.Sqlite;
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:LiveData
    /// The readings are in five tables of one shape; grainsize chooses the table: "live" LiveData (raw), "ten" DataByTen,
    /// "hour" DataByHour, "day" DataByDay, "month" DataByMonth, any other word LiveData. valuetype chooses the value column
    /// of the aggregated tables: "avg" Data, "max" MaxData, "min" MinData, any other word Data; LiveData has only Data.
    /// Start and end times bound CollectionTime (both included); nodenolist is a comma list of node numbers (NodeNo).
    /// A reading row has NodeNo, UniqueID, Location (of SensorNode), SensorNo, Channel, ShortName, EnName, Unit
    /// (of Sensor), CollectionTime and Data (the chosen value); the where text of the reading lists applies to those.
    /// </summary>
    public class LiveData : DataAccessBase<Angel.IOT3.NodeModel.LiveData>
    {
        // Column headers of the tables: node location (or node number) and sensor name.
        const string Chinese = "Location || ' ' || ifnull(ShortName, SensorNo)";
        const string English = "Location || ' ' || ifnull(EnName, SensorNo)";
        const string NodeNoChinese = "NodeNo || ' ' || ifnull(ShortName, SensorNo)";

        public LiveData(string connectionString) : base(connectionString, "LiveData", "ID")
        {
        }

        /// <summary>
        /// 获得数据表：每个采集时间一行，每个节点、传感器、通道一列，列名为节点位置和传感器名称，unit 时加单位。
        /// grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetData(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, string nodenolist)
        {
            return NodeTable(grainsize, valuetype, startime, endtime, orderby, unit, nodenolist, Chinese);
        }

        /// <summary>
        /// 获得数据表，列名为节点位置和传感器英文名称。grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetDataEn(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, string nodenolist)
        {
            return NodeTable(grainsize, valuetype, startime, endtime, orderby, unit, nodenolist, English);
        }

        /// <summary>
        /// 获得数据表，列名不含节点名称：节点编号和传感器名称。grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetDataNoName(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, string nodenolist)
        {
            return NodeTable(grainsize, valuetype, startime, endtime, orderby, unit, nodenolist, NodeNoChinese);
        }

        /// <summary>
        /// 生成静态：唯一编号为 nodeunique 的一个节点的数据表。grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetDataStatic(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, string nodeunique)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter> { new SqliteParameter("@unique", nodeunique) };
            string readings = Readings(grainsize, "d." + Value(grainsize, valuetype), Window(startime, endtime, parameters) + " and d.UniqueID = @unique");
            return Select(Sheet(readings, Chinese, unit, parameters), "", ByTime(orderby), parameters.ToArray());
        }

        /// <summary>
        /// 分页获得数据表：GetData 的表中按 orderby 编号的第 startindex 到 endindex 行。
        /// grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetData(string grainsize, string valuetype, string startime, string endtime, string orderby, int startindex, int endindex, bool unit, string nodenolist)
        {
            return NodePage(grainsize, valuetype, startime, endtime, orderby, startindex, endindex, unit, nodenolist, Chinese);
        }

        /// <summary>
        /// 分页获得数据表[只有英文]：GetDataEn 的表中第 startindex 到 endindex 行。
        /// grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetDataEn(string grainsize, string valuetype, string startime, string endtime, string orderby, int startindex, int endindex, bool unit, string nodenolist)
        {
            return NodePage(grainsize, valuetype, startime, endtime, orderby, startindex, endindex, unit, nodenolist, English);
        }

        /// <summary>
        /// 获得数据表[加入产品参数]：只有 sensorlist 中的产品传感器（传感器编号和通道）的列，列名为节点位置和产品传感器名称；
        /// range: values rounded to range decimal places. grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetData(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, int range, List<Angel.IOT3.NodeModel.ProductSensor> sensorlist, string nodenolist)
        {
            return ProductTable(grainsize, valuetype, startime, endtime, orderby, unit, range, sensorlist, nodenolist, Chinese);
        }

        /// <summary>
        /// 获得数据表[加入产品参数]，列名为节点位置和产品传感器英文名称；range: values rounded to range decimal places.
        /// grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetDataEn(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, int range, List<Angel.IOT3.NodeModel.ProductSensor> sensorlist, string nodenolist)
        {
            return ProductTable(grainsize, valuetype, startime, endtime, orderby, unit, range, sensorlist, nodenolist, English);
        }

        /// <summary>
        /// [Echart]获取节点[实时数据]数据：每个节点该传感器通道最新的 topnum 条数据，每个采集时间一行（从早到晚），
        /// 每个节点一列，列名为节点位置。grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetData(string nodenos, string grainsize, string sensorno, string channel, bool unit, int topnum, string valuetype)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter> { new SqliteParameter("@topnum", topnum) };
            string readings = "select * from (select *, row_number() over (partition by UniqueID order by CollectionTime desc) as Newest from ("
                + Chart(nodenos, grainsize, sensorno, channel, valuetype, "", parameters) + ")) where Newest <= @topnum";
            return Select(Pivot(readings, "CollectionTime", "NodeNo, Channel", unit, parameters), "", "CollectionTime", parameters.ToArray());
        }

        /// <summary>
        /// [Echart]获取节点[实时数据]数据：每个节点该传感器通道在 starttime 到 endtime 之间的数据，每个采集时间一行，
        /// 每个节点一列，列名为节点位置。grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetDataAllTime(string nodenos, string grainsize, string sensorno, string channel, bool unit, DateTime starttime, DateTime endtime, string valuetype)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            string readings = Chart(nodenos, grainsize, sensorno, channel, valuetype, " and " + Window(starttime, endtime, parameters), parameters);
            return Select(Pivot(readings, "CollectionTime", "NodeNo, Channel", unit, parameters), "", "CollectionTime", parameters.ToArray());
        }

        /// <summary>
        /// [Echart]历史数据行数：这些节点在时间段内的数据表（GetData）的行数，即不同采集时间的个数。
        /// grainsize: live, ten, hour, day, month
        /// </summary>
        public int GetDataCount(string grainsize, string startime, string endtime, string nodenolist)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            string readings = Readings(grainsize, "d.Data", Window(startime, endtime, parameters) + " and " + Nodes(nodenolist, parameters));
            return Convert.ToInt32(DbHelperSQLite.GetSingle(connectionString, "select count(distinct CollectionTime) from (" + readings + ")", parameters.ToArray()));
        }

        /// <summary>
        /// 获取数据：编号 nodeno 的节点上一个传感器通道在时间段内的数据，按采集时间排序。
        /// grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetData(string grainsize, string valuetype, string begintime, string endtime, int nodeno, int senserno, int channelid)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>
            {
                new SqliteParameter("@nodeno", nodeno), new SqliteParameter("@sensor", senserno), new SqliteParameter("@channel", channelid)
            };
            string readings = Readings(grainsize, "d." + Value(grainsize, valuetype), Window(begintime, endtime, parameters)
                + " and n.NodeNo = @nodeno and d.SensorNo = @sensor and d.Channel = @channel");
            return Select(readings, "", "CollectionTime", parameters.ToArray());
        }

        /// <summary>
        /// 获取数据[抗病虫害]：时间段内满足 where 的数据（一个传感器），数值保留 range 位小数，按采集时间排序。
        /// grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetDataOneSensor(string grainsize, string valuetype, string begintime, string endtime, int range, string where)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter> { new SqliteParameter("@range", range) };
            return Select(Rounded(grainsize, valuetype, Window(begintime, endtime, parameters)), where, "CollectionTime", parameters.ToArray());
        }

        /// <summary>
        /// 获取数据[抗病虫害]，不限时间：begintime、endtime 不用，只按 where 取数据（一个传感器），数值保留 range 位小数，
        /// 按 orderby 排序（为空时按采集时间）。grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetDataOneSensorNoControlTime(string grainsize, string valuetype, string begintime, string endtime, int range, string where, string orderby)
        {
            return Select(Rounded(grainsize, valuetype, ""), where, ByTime(orderby), new SqliteParameter("@range", range));
        }

        /// <summary>
        /// 取得单个参数的数据列表[数据查询]：时间段内满足 where 的数据（一个传感器）的 sb_columns3 列（SQL 列表，为空时全部列），
        /// 数值保留 range 位小数，按采集时间排序。grainsize: live, ten, hour, day, month; valuetype: avg, max, min
        /// </summary>
        public DataSet GetDataOneSensor(string grainsize, string valuetype, string begintime, string endtime, int range, string where, string sb_columns3)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter> { new SqliteParameter("@range", range) };
            string readings = Rounded(grainsize, valuetype, Window(begintime, endtime, parameters));
            return Query(Columns(sb_columns3), "(" + readings + ")", where, "CollectionTime", "", parameters.ToArray());
        }

        /// <summary>
        /// 获取数据[总的数据]：时间段内满足 where 的数据按节点和传感器汇总：条数 Count、总和 SumData（Data 列）。
        /// grainsize: live, ten, hour, day, month
        /// </summary>
        public DataSet GetDataSum(string grainsize, string begintime, string endtime, string where)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            string readings = Readings(grainsize, "d.Data", Window(begintime, endtime, parameters));
            return DbHelperSQLite.Query(connectionString, "select NodeNo, UniqueID, Location, SensorNo, ShortName, EnName, Unit, count(1) as Count, sum(Data) as SumData"
                + " from (" + readings + ")" + Where(where) + " group by NodeNo, UniqueID, Location, SensorNo, ShortName, EnName, Unit order by NodeNo, SensorNo", parameters.ToArray());
        }

        /// <summary>
        /// 获得每日汇总数据：满足 where 的原始数据（LiveData）按日（Day）和节点、传感器、通道汇总：条数 Count、总和 SumData
        /// </summary>
        public DataSet GetDaySumData(string where)
        {
            return DbHelperSQLite.Query(connectionString, "select date(CollectionTime) as Day, NodeNo, UniqueID, Location, SensorNo, Channel, ShortName, EnName, Unit,"
                + " count(1) as Count, sum(Data) as SumData from (" + Readings("live", "d.Data", "") + ")" + Where(where)
                + " group by Day, NodeNo, UniqueID, Location, SensorNo, Channel, ShortName, EnName, Unit order by Day, NodeNo, SensorNo, Channel");
        }

        /// <summary>
        /// 获得节点统计：节点 uniqueid 每个传感器通道在时间段内的原始数据（LiveData）的条数 Count、最小 MinData、最大 MaxData、平均 AvgData
        /// </summary>
        public DataSet GetNodeStatistic(string uniqueid, DateTime starttime, DateTime endtime)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter> { new SqliteParameter("@unique", uniqueid) };
            string readings = Readings("live", "d.Data", Window(starttime, endtime, parameters) + " and d.UniqueID = @unique");
            return DbHelperSQLite.Query(connectionString, "select SensorNo, Channel, ShortName, EnName, Unit, count(1) as Count, min(Data) as MinData, max(Data) as MaxData, avg(Data) as AvgData"
                + " from (" + readings + ") group by SensorNo, Channel, ShortName, EnName, Unit order by SensorNo, Channel", parameters.ToArray());
        }

        /// <summary>
        /// 获得最高数据：节点 uniqueid 该传感器通道在时间段内数值最高的数据（汇总表按 MaxData），有并列时全部，按采集时间排序。
        /// grainsize: live, ten, hour, day, month
        /// </summary>
        public DataSet GetTopData(string uniqueid, string grainsize, int sensorno, int channel, DateTime starttime, DateTime endtime)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>
            {
                new SqliteParameter("@unique", uniqueid), new SqliteParameter("@sensor", sensorno), new SqliteParameter("@channel", channel)
            };
            string readings = Readings(grainsize, "d." + Value(grainsize, "max"), Window(starttime, endtime, parameters)
                + " and d.UniqueID = @unique and d.SensorNo = @sensor and d.Channel = @channel");
            return DbHelperSQLite.Query(connectionString, "with r as (" + readings + ") select * from r where Data = (select max(Data) from r) order by CollectionTime", parameters.ToArray());
        }

        #region Tables of readings

        DataSet NodeTable(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, string nodenolist, string header)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            string readings = Readings(grainsize, "d." + Value(grainsize, valuetype), Window(startime, endtime, parameters) + " and " + Nodes(nodenolist, parameters));
            return Select(Sheet(readings, header, unit, parameters), "", ByTime(orderby), parameters.ToArray());
        }

        DataSet NodePage(string grainsize, string valuetype, string startime, string endtime, string orderby, int startindex, int endindex, bool unit, string nodenolist, string header)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            string readings = Readings(grainsize, "d." + Value(grainsize, valuetype), Window(startime, endtime, parameters) + " and " + Nodes(nodenolist, parameters));
            return Page(Sheet(readings, header, unit, parameters), "", ByTime(orderby), startindex, endindex, "", parameters.ToArray());
        }

        /// <summary>
        /// The table of the product sensors in sensorlist: the readings of each SensorNo and Channel of the list,
        /// rounded to range decimal places and named by the list's ShortName and EnName.
        /// </summary>
        DataSet ProductTable(string grainsize, string valuetype, string startime, string endtime, string orderby, bool unit, int range, List<Angel.IOT3.NodeModel.ProductSensor> sensorlist, string nodenolist, string header)
        {
            List<SqliteParameter> parameters = new List<SqliteParameter> { new SqliteParameter("@range", range) };
            StringBuilder products = new StringBuilder("select null as SensorNo, null as Channel, null as ShortName, null as EnName where 0");
            foreach (Angel.IOT3.NodeModel.ProductSensor sensor in sensorlist)
            {
                string p = "@product" + parameters.Count;
                parameters.Add(new SqliteParameter(p + "s", sensor.SensorNo));
                parameters.Add(new SqliteParameter(p + "c", sensor.Channel));
                parameters.Add(new SqliteParameter(p + "n", sensor.ShortName));
                parameters.Add(new SqliteParameter(p + "e", sensor.EnName));
                products.Append(" union all select " + p + "s, " + p + "c, " + p + "n, " + p + "e");
            }
            string readings = "select r.NodeNo, r.Location, r.SensorNo, r.Channel, r.Unit, r.CollectionTime, r.Data, p.ShortName, p.EnName from ("
                + Rounded(grainsize, valuetype, Window(startime, endtime, parameters) + " and " + Nodes(nodenolist, parameters))
                + ") r join (" + products + ") p on p.SensorNo = r.SensorNo and p.Channel = r.Channel";
            return Select(Sheet(readings, header, unit, parameters), "", ByTime(orderby), parameters.ToArray());
        }

        /// <summary>
        /// The chart readings: those of sensorno and channel on the nodes numbered in nodenos that meet condition
        /// (" and ..."), named by the node's location.
        /// </summary>
        static string Chart(string nodenos, string grainsize, string sensorno, string channel, string valuetype, string condition, List<SqliteParameter> parameters)
        {
            parameters.Add(new SqliteParameter("@sensor", sensorno));
            parameters.Add(new SqliteParameter("@channel", channel));
            return "select *, Location as Name from (" + Readings(grainsize, "d." + Value(grainsize, valuetype), Nodes(nodenos, parameters)
                + " and d.SensorNo = @sensor and d.Channel = @channel" + condition) + ")";
        }

        /// <summary>
        /// The readings that meet condition, the valuetype value rounded to @range decimal places.
        /// </summary>
        static string Rounded(string grainsize, string valuetype, string condition)
        {
            return Readings(grainsize, "round(d." + Value(grainsize, valuetype) + ", @range)", condition);
        }

        /// <summary>
        /// The pivot of readings: one row per CollectionTime, one column per node, sensor and channel, headed by header
        /// (SQL over the reading columns).
        /// </summary>
        string Sheet(string readings, string header, bool unit, List<SqliteParameter> parameters)
        {
            return Pivot("select *, " + header + " as Name from (" + readings + ")", "CollectionTime", "NodeNo, SensorNo, Channel", unit, parameters);
        }

        #endregion

        #region Word lookups and reading queries

        /// <summary>
        /// The reading table of grainsize: live, ten, hour, day, month; any other word LiveData.
        /// </summary>
        static string Table(string grainsize)
        {
            switch (grainsize)
            {
                case "ten": return "DataByTen";
                case "hour": return "DataByHour";
                case "day": return "DataByDay";
                case "month": return "DataByMonth";
                default: return "LiveData";
            }
        }

        /// <summary>
        /// The value column of valuetype in the grainsize table: avg Data, max MaxData, min MinData, any other word Data;
        /// LiveData has only Data.
        /// </summary>
        static string Value(string grainsize, string valuetype)
        {
            if (Table(grainsize) == "LiveData")
            {
                return "Data";
            }
            switch (valuetype)
            {
                case "max": return "MaxData";
                case "min": return "MinData";
                default: return "Data";
            }
        }

        /// <summary>
        /// One row per reading d of the grainsize table that meets condition, with its node and sensor; value (SQL over d) as Data.
        /// </summary>
        static string Readings(string grainsize, string value, string condition)
        {
            return "select n.NodeNo, d.UniqueID, n.Location, d.SensorNo, d.Channel, s.ShortName, s.EnName, s.Unit, d.CollectionTime, " + value + " as Data"
                + " from " + Table(grainsize) + " d left join SensorNode n on n.UniqueID = d.UniqueID left join Sensor s on s.SensorNo = d.SensorNo" + Where(condition);
        }

        /// <summary>
        /// The reading's CollectionTime lies between start and end (both included).
        /// </summary>
        static string Window(object start, object end, List<SqliteParameter> parameters)
        {
            parameters.Add(new SqliteParameter("@start", start));
            parameters.Add(new SqliteParameter("@end", end));
            return "d.CollectionTime between @start and @end";
        }

        /// <summary>
        /// The reading's node is numbered in nodenolist.
        /// </summary>
        static string Nodes(string nodenolist, List<SqliteParameter> parameters)
        {
            return "n.NodeNo in (" + InList(nodenolist, "node", parameters) + ")";
        }

        static string ByTime(string orderby)
        {
            return string.IsNullOrWhiteSpace(orderby) ? "CollectionTime" : orderby;
        }

        #endregion
    }
}
