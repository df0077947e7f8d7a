/*
 * Tests LatestData and LiveDataCallAlarm against the seven readings and the alarm limits set up in
 * the constructor. The tests cover key-based reads, alarm lists that attach sensor names, units
 * and limits, out-of-range lists, voice alarms, a per-node pivot of last readings, and per-sensor
 * call counts. A reading takes its limits from the setting with the same UniqueID, SensorNo and
 * Channel. A reading exactly at a limit is not treated as an alarm. Lists are read back as strings
 * through Col, and paged calls take inclusive first and last row numbers.
 */
using System.Data;
using M = Angel.IOT3.NodeModel;

namespace Angel.IOT3.NodeBussiness.Tests;

public class LatestDataTests : DbTest
{
    /// <summary>
    /// Reads one column of the first table as strings, so a null value shows as an empty string.
    /// </summary>
    static string[] Col(DataSet ds, string name) => ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
    /// <summary>
    /// Column names of the first table, used to check pivot headings and which name column a list
    /// carries.
    /// </summary>
    static string[] Heads(DataSet ds) => ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();

    // Limits 10..30 (temperature) and 20..80 (humidity). Readings 1-7: n1 35 beyond max (voice), n1 20 at min,
    // n1 channel 2 without setting, n2 5 below min, n2 an older reading, n3 30 at max (voice), n3 50 inside.
    public LatestDataTests()
    {
        // Settings get IDs 1 to 5, and readings get LatestDataID 1 to 7 in insert order. n2 has no
        // humidity setting and n1 no channel-2 setting, so those readings get empty limits.
        Sql(@"insert into SensorNode (NodeNo,UniqueID,Location) values (1,'n1','north'),(2,'n2','south'),(3,'n3','east');
            insert into Sensor (SensorNo,ShortName,EnName,Unit) values (1,'温度','Temperature','℃'),(2,'湿度','Humidity','%');
            insert into iot_NodeSensorAlarm (UniqueID,SensorNo,Channel,MinValue,MaxValue,IsVoice) values
              ('n1',1,1,10,30,1),('n1',2,1,20,80,0),('n2',1,1,10,30,0),('n3',1,1,10,30,1),('n3',2,1,20,80,0);
            insert into LatestData (UniqueID,SensorNo,Channel,CollectionTime,Data) values
              ('n1',1,1,'2026-01-01 10:00:00',35),('n1',2,1,'2026-01-01 10:00:00',20),('n1',1,2,'2026-01-01 10:00:00',50),
              ('n2',1,1,'2026-01-01 09:00:00',5),('n2',2,1,'2026-01-01 08:00:00',60),
              ('n3',1,1,'2026-01-01 07:00:00',30),('n3',2,1,'2026-01-01 07:00:00',50)");
    }

    [Fact]
    public void Keys_family_and_one_nodes_readings()
    {
        var b = new LatestData(Con);
        // Seven readings give a largest LatestDataID of 7.
        Assert.Equal(7, b.GetMaxId());
        Assert.True(b.Exists("UniqueID='n3'"));
        // Ordered by Data desc, n1's top reading is 50 on channel 2, with LatestDataID 3.
        var m = b.GetModel("UniqueID='n1'", "Data desc", "");
        Assert.Equal((3, 50m, 2, new DateTime(2026, 1, 1, 10, 0, 0)), (m.LatestDataID, m.Data.Value, m.Channel.Value, m.CollectionTime.Value));
        // Lower-case column names in the where and the column list are accepted.
        Assert.Equal(new[] { "5", "60" }, Col(b.GetList("uniqueid='n2'", "Data", "data"), "Data"));
        // Only UniqueID is selected, so Data comes back null.
        Assert.Null(b.GetModelList("", "", "UniqueID")[0].Data);
        Assert.Equal(3, b.GetRecordCount("UniqueID='n1'"));
        // LatestDataID desc gives 7, 6, 5 and so on, so rows 2 to 3 are 6 and 5.
        Assert.Equal(new[] { 6, 5 }, b.GetModelListByPage("", "LatestDataID desc", 2, 3, "LatestDataID").Select(x => x.LatestDataID));
        // Data<30 leaves ID 2 (20) and ID 4 (5). In Data desc order, row 2 is ID 4.
        Assert.Equal(new[] { "4" }, Col(b.GetListByPage("Data<30", "Data desc", 2, 2, ""), "LatestDataID"));
        // GetListByUnique takes an extra where, the UniqueID and an order.
        Assert.Equal(new[] { "50", "35", "20" }, Col(b.GetListByUnique("", "n1", "Data desc"), "Data"));
        Assert.Equal(new[] { "2" }, Col(b.GetListByUnique("SensorNo=2", "n1", ""), "LatestDataID"));
        Assert.Empty(b.GetListByUnique("", "n9", "").Tables[0].Rows);
    }

    [Fact]
    public void Alarm_list_gives_names_units_limits_and_alarm_at_the_limits()
    {
        var b = new LatestData(Con);
        // IsAlarm per reading: 35 is above 30 and 5 is below 10, so both get 1. 20 equals its
        // minimum and 30 its maximum, so both get 0, and the two readings without a setting also
        // get 0.
        var ds = b.GetListAlarm("", "LatestDataID");
        Assert.Equal(new[] { "1", "0", "0", "1", "0", "0", "0" }, Col(ds, "IsAlarm"));
        // Names and units come from the Sensor row by SensorNo even when no setting matches, as
        // for reading 3.
        Assert.Equal(new[] { "温度", "湿度", "温度" }, Col(ds, "ShortName").Take(3));
        Assert.Equal(new[] { "℃", "%" }, Col(ds, "Unit").Take(2));
        // Reading 3 is on channel 2 and has no matching setting, so its limits are empty.
        Assert.Equal(new[] { "30", "80", "" }, Col(ds, "MaxValue").Take(3));
        Assert.Equal(new[] { "10", "20", "" }, Col(ds, "MinValue").Take(3));
        // The English list carries EnName in place of ShortName.
        var en = b.GetListAlarmEn("UniqueID='n3'", "Data desc");
        Assert.Equal(new[] { "Humidity", "Temperature" }, Col(en, "EnName"));
        Assert.DoesNotContain("ShortName", Heads(en));
        Assert.Equal(new[] { "0", "0" }, Col(en, "IsAlarm"));
    }

    [Fact]
    public void Alarm_list_is_cached()
    {
        var b = new LatestData(Con);
        // The always-true extra clause changes only the where text, not the rows.
        string where = "UniqueID='n2' and 'cached alarm list'<>''";
        var first = b.GetListAlarm(where, "");
        Sql("insert into LatestData (UniqueID,SensorNo,Channel,CollectionTime,Data) values ('n2',1,2,'2026-01-01 09:00:00',1)");
        // After a new n2 reading is inserted, the same where returns the same DataSet instance,
        // which still holds two rows.
        Assert.Same(first, b.GetListAlarm(where, ""));
        // A fresh database with the same where text gets its own result, which is empty.
        Assert.Empty(new LatestData(NewDb()).GetListAlarm(where, "").Tables[0].Rows);
        Assert.Equal(2, first.Tables[0].Rows.Count);
        // The English list sees all three n2 readings, so it is not served from GetListAlarm's
        // cached entry.
        Assert.Equal(3, b.GetListAlarmEn(where, "").Tables[0].Rows.Count);
    }

    [Fact]
    public void Range_lists_only_readings_beyond_their_limits()
    {
        var b = new LatestData(Con);
        // Only readings beyond a limit qualify, 5 and 35. Readings at a limit (20, 30) and
        // readings without a setting are skipped, and in Data order ID 4 comes first.
        var ds = b.GetListRange("", "Data");
        Assert.Equal(new[] { "4", "1" }, Col(ds, "LatestDataID"));
        Assert.Equal(new[] { "温度", "温度" }, Col(ds, "ShortName"));
        Assert.Equal(new[] { "10", "10" }, Col(ds, "MinValue"));
        var en = b.GetListEnRange("UniqueID='n2'", "");
        Assert.Equal(new[] { "Temperature" }, Col(en, "EnName"));
        Assert.Equal(new[] { "℃" }, Col(en, "Unit"));
        // n3's 30 equals its maximum, so it is not out of range.
        Assert.Empty(b.GetListEnRange("UniqueID='n3'", "").Tables[0].Rows);
    }

    [Fact]
    public void Alarm_rows_voice_alarms_and_alarm_sync()
    {
        var b = new LatestData(Con);
        // Out-of-range readings come back as models with the value, node, sensor and channel
        // filled.
        var alarms = b.GetModelListbyalarm("");
        Assert.Equal(new[] { 1, 4 }, alarms.Select(m => m.LatestDataID));
        Assert.Equal((35m, "n1", 1, 1), (alarms[0].Data.Value, alarms[0].UniqueID, alarms[0].SensorNo.Value, alarms[0].Channel.Value));
        Assert.Equal(new[] { 4 }, b.GetModelListbyalarm("UniqueID='n2'").Select(m => m.LatestDataID));
        // Voice alarms are out-of-range readings whose setting has IsVoice 1. Reading 1 qualifies,
        // but reading 4's setting has IsVoice 0.
        Assert.Equal(new[] { 1 }, b.GetModelListbyyuyinalarm("").Select(m => m.LatestDataID));
        // n3 has a voice setting, but its 30 sits at the limit, so it raises no voice alarm.
        Assert.Empty(b.GetModelListbyyuyinalarm("UniqueID='n3'"));
        var sync = b.GetListbyalarmWithalarm("");
        Assert.Equal(new[] { "1", "4" }, Col(sync, "LatestDataID"));
        // AlarmID is the ID of the matching setting: n1 temperature is setting 1 and n2
        // temperature is setting 3.
        Assert.Equal(new[] { "1", "3" }, Col(sync, "AlarmID"));
        Assert.Equal(new[] { "1", "0" }, Col(sync, "IsVoice"));
        Assert.Equal(new[] { "30", "30" }, Col(sync, "MaxValue"));
    }

    [Fact]
    public void Last_data_pivots_each_nodes_last_readings_by_sensor_and_channel()
    {
        var b = new LatestData(Con);
        // The list "1,2" picks nodes by NodeNo. With true, each heading carries the unit in
        // brackets. Temperature is read on channels 1 and 2 among these nodes and gets the channel
        // number, while humidity, on one channel, does not.
        var ds = b.GetLastData("NodeNo", 1, 10, true, "1,2");
        Assert.Equal(new[] { "NodeNo", "UniqueID", "Location", "CollectionTime", "温度1(℃)", "温度2(℃)", "湿度(%)", "RowNumber" }, Heads(ds));
        Assert.Equal(new[] { "north", "south" }, Col(ds, "Location"));
        // CollectionTime is each node's newest reading time: 10:00 for n1 and 09:00 for n2.
        Assert.Equal(new[] { "2026-01-01 10:00:00", "2026-01-01 09:00:00" }, Col(ds, "CollectionTime"));
        Assert.Equal(new[] { "35", "5" }, Col(ds, "温度1(℃)"));
        // n2 has no channel-2 temperature, so that cell is empty.
        Assert.Equal(new[] { "50", "" }, Col(ds, "温度2(℃)"));
        // n2's humidity reading is stamped 08:00, before its 09:00 temperature reading, and its
        // cell is empty.
        Assert.Equal(new[] { "20", "" }, Col(ds, "湿度(%)"));
        // With false, the heading is the bare ShortName, shown here for node 3 alone.
        var one = b.GetLastData("NodeNo", 1, 10, false, "3");
        Assert.Equal(new[] { "温度", "湿度" }, Heads(one).Skip(4).Take(2));
        Assert.Equal(new[] { "30" }, Col(one, "温度"));
        // Spaces after commas are accepted. In NodeNo desc order (3, 2, 1), rows 2 to 3 are nodes
        // 2 and 1, and RowNumber keeps each row's position.
        var page = b.GetLastData("NodeNo desc", 2, 3, false, "1, 2,3");
        Assert.Equal(new[] { "2", "1" }, Col(page, "NodeNo"));
        Assert.Equal(new[] { "2", "3" }, Col(page, "RowNumber"));
        // An empty node list yields an empty table rather than null.
        Assert.Empty(b.GetLastData("", 1, 10, true, "").Tables[0].Rows);
    }

    [Fact]
    public void Call_alarm_id_family()
    {
        var b = new LiveDataCallAlarm(Con);
        var time = new DateTime(2026, 1, 1, 10, 0, 0);
        // Add returns the new ID. The second call leaves CallTime unset.
        int a = b.Add(new M.LiveDataCallAlarm { UniqueID = "n1", SensorNo = 1, Channel = 1, CallTime = time, Data = 35 });
        int c = b.Add(new M.LiveDataCallAlarm { UniqueID = "n2", SensorNo = 1, Channel = 1, Data = 5 });
        Assert.True(b.Exists(a));
        // Update takes the whole model and finds the row by its ID.
        Assert.True(b.Update(new M.LiveDataCallAlarm { ID = a, UniqueID = "n1", SensorNo = 2, Channel = 1, CallTime = time, Data = 90 }));
        var m = b.GetModel(a);
        Assert.Equal((2, 90m, time), (m.SensorNo.Value, m.Data.Value, m.CallTime.Value));
        // The first argument caps the row count: with ID desc, the single row is n2's call.
        Assert.Equal(new[] { "n2" }, Col(b.GetList(1, "", "ID desc"), "UniqueID"));
        Assert.Equal(c, b.GetMaxId());
        Assert.Equal(new[] { c }, b.GetModelListByPage("", "ID", 2, 2).Select(x => x.ID));
        // DeleteList takes a comma-separated ID list and removes both calls.
        Assert.True(b.DeleteList(a + "," + c));
        Assert.Empty(b.GetAllList().Tables[0].Rows);
    }

    [Fact]
    public void Call_alarm_counts_per_node_and_sensor()
    {
        // Node 1 has two temperature calls, on channels 1 and 2, and one humidity call. Nodes 2
        // and 3 have one call each.
        Sql(@"insert into LiveDataCallAlarm (UniqueID,SensorNo,Channel,CallTime,Data) values
            ('n1',1,1,'2026-01-01 10:00:00',35),('n1',1,2,'2026-01-01 10:01:00',36),('n1',2,1,'2026-01-01 10:02:00',90),
            ('n2',1,1,'2026-01-01 09:00:00',5),('n3',2,1,'2026-01-01 07:00:00',99)");
        var b = new LiveDataCallAlarm(Con);
        // Calls are counted per node and sensor with channels merged, so node 1's temperature
        // counts 2. Names come from Sensor and Location from SensorNode.
        var one = b.GetLiveDataCallAlarm("", "1");
        Assert.Equal(new[] { "2", "1" }, Col(one, "AlarmCount"));
        Assert.Equal(new[] { "温度", "湿度" }, Col(one, "ShortName"));
        Assert.Equal(new[] { "north", "north" }, Col(one, "Location"));
        // Ordered by AlarmCount desc and then NodeNo desc, node 1 temperature (2) comes first.
        // Node 2 (1) then comes before node 1 humidity (1).
        var several = b.GetLiveDataCallAlarm("AlarmCount desc, NodeNo desc", "1,2");
        Assert.Equal(new[] { "1", "2", "1" }, Col(several, "NodeNo"));
        Assert.Equal(new[] { "2", "1", "1" }, Col(several, "AlarmCount"));
        // A blank node list gives null.
        Assert.Null(b.GetLiveDataCallAlarm("", " "));
        // Sorted by NodeNo and SensorNo, the groups are (1,1), (1,2), (2,1) and (3,2), so rows 2
        // to 3 are (1,2) and (2,1).
        var page = b.GetLiveDataCallAlarmByPage("1,2,3", "NodeNo, SensorNo", 2, 3);
        Assert.Equal(new[] { "1", "2" }, Col(page, "NodeNo"));
        Assert.Equal(new[] { "2", "1" }, Col(page, "SensorNo"));
        // The paged form gives an empty table for an empty node list, unlike the null above.
        Assert.Empty(b.GetLiveDataCallAlarmByPage("", "", 1, 10).Tables[0].Rows);
    }
}
