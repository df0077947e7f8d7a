/*
 * Tests the data-access classes for sensors, product sensor definitions, per-node alarm settings
 * and the sensor-node view against a database reached through the DbTest base members Con, Sql and
 * NewDb. Most tests call Seed first. It inserts three sensors, sensor rows for products 10 and 20,
 * and four nodes. Node 4 uses product 99, which has no sensor rows. Results are flattened into
 * space-separated strings, so each assertion checks both the values and their order.
 */
using System.Data;
using M = Angel.IOT3.NodeModel;

namespace Angel.IOT3.NodeBussiness.Tests;

public class SensorTests : DbTest
{
    // Product 10: temperature and humidity; product 20: two temperature channels and light.
    void Seed() => Sql(@"insert into Sensor (SensorNo,ShortName,EnName,Unit) values (1,'温度','Temperature','C'),(2,'湿度','Humidity','%'),(3,'光照','Light','lux');
        insert into ProductSensor (ProductID,SensorNo,Channel,ShortName,EnName) values (10,1,1,'温度','Temp'),(10,2,1,'湿度','Hum'),(20,3,1,'光照','Light'),(20,1,2,'温度','Temp'),(20,1,1,'温度','Temp');
        insert into SensorNode (NodeNo,UniqueID,Location,AreaID,ProductID) values (1,'u1','棚1',1,10),(2,'u2','棚2',1,20),(3,'u3','棚3',2,20),(4,'u4','棚4',2,99)");

    /// <summary>
    /// Reads only the first table of the DataSet, so it fits single-select queries such as
    /// GetListEn.
    /// </summary>
    static string Names(DataSet ds) => string.Join(" ", ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["ShortName"]));
    /// <summary>
    /// Joins the projected values in enumeration order, so a wrong row order fails the assertion
    /// just as a wrong value does.
    /// </summary>
    static string S<T>(IEnumerable<T> items, Func<T, object> f) => string.Join(" ", items.Select(f));

    [Fact]
    public void Sensor_keys_family()
    {
        var b = new Sensor(Con);
        int t = b.Add(new M.Sensor { SensorNo = 1, ShortName = "温度", Unit = "C" }, "SensorNo,ShortName,Unit");
        int h = b.Add(new M.Sensor { SensorNo = 2, ShortName = "湿度", EnName = "Humidity" }, "");
        Assert.Equal(h, b.GetMaxId());
        // The second argument limits which columns are loaded, so Unit stays null even though it
        // was stored for this row.
        var m = b.GetModel("SensorNo=1", "ShortName");
        Assert.Equal("温度", m.ShortName);
        Assert.Null(m.Unit);
        Assert.True(b.Update(new M.Sensor { EnName = "Temperature" }, "ID=" + t, "EnName"));
        Assert.Equal("Temperature Humidity", S(b.GetModelList("", "SensorNo", "EnName"), x => x.EnName));
        // The two numbers act as an inclusive row range over the ordered result: 2,2 over SensorNo
        // 1 and 2 yields only the second row.
        Assert.Equal("2", S(b.GetModelListByPage("", "SensorNo", 2, 2, ""), x => x.SensorNo));
        Assert.True(b.Delete("SensorNo=2"));
        Assert.False(b.Exists("SensorNo=2"));
        Assert.Equal(1, b.GetRecordCount(""));
    }

    [Fact]
    public void Sensors_of_nodes_by_node_number_list()
    {
        Seed();
        var b = new Sensor(Con);
        var one = b.GetSensorListByNodeNoString("1");
        // Names and units come from Sensor, not ProductSensor: EnName is "Temperature" here, while
        // the product row holds "Temp".
        Assert.Equal("1:1:1:u1:棚1:温度:Temperature:C 1:2:1:u1:棚1:湿度:Humidity:%",
            S(one, v => $"{v.NodeNo}:{v.SensorNo}:{v.Channel}:{v.UniqueID}:{v.Location}:{v.ShortName}:{v.EnName}:{v.Unit}"));
        // Rows are sorted by node, sensor and channel, not by insertion order: product 20 was
        // seeded as 3:1, 1:2, 1:1 but comes back as 1:1, 1:2, 3:1. A space after the comma is
        // tolerated.
        Assert.Equal("1:1:1 1:2:1 2:1:1 2:1:2 2:3:1", S(b.GetSensorListByNodeNoString("1, 2"), v => $"{v.NodeNo}:{v.SensorNo}:{v.Channel}"));
        // Non-numeric entries are dropped from the list without an error, leaving only node 1.
        Assert.Equal("1:1 1:2", S(b.GetSensorListByNodeNoString("1,x');--"), v => v.NodeNo + ":" + v.SensorNo));
        Assert.Empty(b.GetSensorListByNodeNoString(""));
        // Node 4 exists, but product 99 has no ProductSensor rows, so nothing is joined.
        Assert.Empty(b.GetSensorListByNodeNoString("4"));
        // Distinct sensors over the nodes, without node columns.
        Assert.Equal("1:1:温度:C 1:2:温度:C 3:1:光照:lux", S(b.GetSViewByNodeNoString("2,3"), v => $"{v.SensorNo}:{v.Channel}:{v.ShortName}:{v.Unit}"));
        // Node 1 adds 2:1 to node 3's three rows, and the unusable "y" is ignored, giving four
        // distinct rows.
        Assert.Equal("1:1:Temperature 1:2:Temperature 2:1:Humidity 3:1:Light", S(b.GetSViewByNodeNoString("1,3,y"), v => $"{v.SensorNo}:{v.Channel}:{v.EnName}"));
    }

    [Fact]
    public void Cached_lists_keep_their_first_result()
    {
        Seed();
        var s = new Sensor(Con);
        var first = s.GetModelListByCache("Unit='lux'", "", "SensorNo,ShortName");
        Sql("update Sensor set ShortName='照度' where SensorNo=3");
        // The same arguments return the same instance, not a re-read, even after the row changed.
        Assert.Same(first, s.GetModelListByCache("Unit='lux'", "", "SensorNo,ShortName"));
        // The cached list is not shared with an instance over another database.
        Assert.Empty(new Sensor(NewDb()).GetModelListByCache("Unit='lux'", "", "SensorNo,ShortName"));
        Assert.Equal("光照", first.Single().ShortName);
        // Different where text ("Unit = 'lux'" with spaces) and a different field list miss the
        // entry and read the updated name.
        Assert.Equal("照度", s.GetModelListByCache("Unit = 'lux'", "", "").Single().ShortName);
        var p = new ProductSensor(Con);
        var stored = p.GetModelList("ProductID=10 and SensorNo>0", "SensorNo", "");
        p.Add(new M.ProductSensor { ProductID = 10, SensorNo = 3, Channel = 1 }, "ProductID,SensorNo,Channel");
        Assert.Same(stored, p.GetModelList("ProductID=10 and SensorNo>0", "SensorNo", ""));
        Assert.Empty(new ProductSensor(NewDb()).GetModelList("ProductID=10 and SensorNo>0", "SensorNo", ""));
        // Each method keeps its own entry: the 10-minute list doesn't read what the 3-minute one stored.
        Assert.Equal(3, p.GetModelListByCache("ProductID=10 and SensorNo>0", "SensorNo", "").Count);
        Assert.Equal(2, stored.Count);
        // Changing ">" to ">=" makes a new key, so the fresh count of 3 is read.
        Assert.Equal(3, p.GetModelListByCache("ProductID=10 and SensorNo>=0", "", "").Count);
    }

    [Fact]
    public void ProductSensor_keys_family_distinct_and_english()
    {
        Seed();
        var b = new ProductSensor(Con);
        int id = b.Add(new M.ProductSensor { ProductID = 30, SensorNo = 2, Channel = 1, ShortName = "湿度" }, "ProductID,SensorNo,Channel,ShortName");
        Assert.Equal(id, b.GetMaxId());
        Assert.True(b.Exists("ProductID=30"));
        // As with Sensor.GetModel, the second argument selects columns, so ShortName is not
        // loaded.
        Assert.Null(b.GetModel("ID=" + id, "SensorNo").ShortName);
        Assert.True(b.Update(new M.ProductSensor { EnName = "Hum" }, "ID=" + id, "EnName"));
        Assert.Equal("Hum", b.GetModel("ID=" + id, "").EnName);
        Assert.Equal(6, b.GetRecordCount(""));
        Assert.Equal("光照 温度", S(b.GetModelListByPage("ProductID=20", "ID", 1, 2, "ShortName"), x => x.ShortName));
        // Distinct over six rows with only the SensorNo column collapses to the three sensor
        // numbers.
        Assert.Equal("1 2 3", S(b.GetDistinctList("", "SensorNo", "SensorNo"), x => x.SensorNo));
        // English: the ShortName column and the models carry EnName.
        Assert.Equal("Light Temp", Names(b.GetListEn("ProductID=20 and Channel=1", "SensorNo desc", "ShortName")));
        Assert.Equal("Temp Hum Hum", S(b.GetModelListEn("ProductID<>20", "ID", ""), x => x.ShortName));
        Assert.Equal("Temp Hum Light", S(b.GetDistinctListEn("", "SensorNo", "SensorNo,ShortName,EnName"), x => x.ShortName));
        Assert.Equal("温度 湿度 光照", S(b.GetDistinctList("", "SensorNo", "SensorNo,ShortName,EnName"), x => x.ShortName));
        Assert.True(b.Delete("ProductID=30"));
    }

    [Fact]
    public void Alarm_settings_id_family_and_names()
    {
        Seed();
        var b = new iot_NodeSensorAlarm(Con);
        int a = b.Add(new M.iot_NodeSensorAlarm { UniqueID = "u1", SensorNo = 1, Channel = 1, MinValue = 5.5m, MaxValue = 30, IsVoice = 1 });
        int c = b.Add(new M.iot_NodeSensorAlarm { UniqueID = "u1", SensorNo = 9, Channel = 1, MinValue = 0 });
        Assert.Equal(c, b.GetMaxId());
        Assert.True(b.Update(new M.iot_NodeSensorAlarm { ID = c, UniqueID = "u2", SensorNo = 2, Channel = 1, MaxValue = 80 }));
        var m = b.GetModel(a);
        Assert.Equal((5.5m, 30m, 1), (m.MinValue, m.MaxValue, m.IsVoice));
        Assert.Equal(80m, b.GetModel("UniqueID='u2'").MaxValue);
        Assert.Null(b.GetModel(c).MinValue);
        // ShortName is joined from Sensor by SensorNo. Row c now refers to sensor 2 after the
        // update, so it gets 湿度.
        Assert.Equal("温度:u1 湿度:u2", S(b.GetModelListName(""), x => x.ShortName + ":" + x.UniqueID));
        Assert.Equal("湿度", b.GetModelListName("SensorNo=2").Single().ShortName);
        Assert.Null(b.GetModelList("SensorNo=2").Single().ShortName);
        Assert.Equal(c, b.GetModelListByPage("", "ID desc", 1, 1).Single().ID);
        Assert.Single(b.GetList("IsVoice=1").Tables[0].Rows);
        Assert.True(b.Delete(a));
        Assert.True(b.Delete("UniqueID='u2'"));
        // An empty where tests the whole table, which is empty after both deletes.
        Assert.False(b.Exists(""));
        Assert.Equal(0, b.GetRecordCount(""));
    }

    [Fact]
    public void Sensor_node_view_with_sensor_names()
    {
        Seed();
        var b = new vw_iot_SensorNodeList(Con);
        // Here the second argument is the sort order, not a column list: area 2 holds nodes 3 and
        // 4, and NodeNo order picks node 3.
        Assert.Equal("u3", b.GetModel("AreaID=2", "NodeNo").UniqueID);
        Assert.Equal("棚2 棚1", S(b.GetModelList("AreaID=1", "NodeNo desc"), x => x.Location));
        Assert.Equal(4, b.GetRecordCount(""));
        Assert.Equal("2", S(b.GetModelListByPage("", "NodeNo", 2, 2), x => x.NodeNo));
        Assert.Null(b.GetModelList("", "").First().SensorsName);
        Assert.Equal("温度,湿度", b.GetModelWithSensorsName("", "").SensorsName);
        // Names follow SensorNo order (1, 1, 3), not insertion order. Node 4 has no sensors, so
        // nothing follows its colon.
        Assert.Equal("u3:温度,温度,光照 u4:", S(b.GetModelListWithSensorsName("AreaID=2", "NodeNo"), x => x.UniqueID + ":" + x.SensorsName));
        // The where text can filter on the computed SensorsName. Nodes 2 and 3 match, and the
        // range 1,1 keeps node 2.
        Assert.Equal("2:1:温度,温度,光照", S(b.GetModelListByPageWithSensorsName("SensorsName like '%光照%'", "NodeNo", 1, 1), x => $"{x.NodeNo}:{x.AreaID}:{x.SensorsName}"));
        Assert.Null(b.GetModelWithSensorsName("NodeNo=9", ""));
    }

    [Fact]
    public void Node_sensors_by_sensor_numbers()
    {
        Seed();
        var b = new vw_iot_SensorNodeList(Con);
        string Rows(List<M.NodeSensorSelect> l) => S(l, x => $"{x.NodeNo}:{x.UniqueID}:{x.Location}:{x.SensorNo}:{x.Channel}:{x.ShortName}");
        Assert.Equal("1:u1:棚1:1:1:温度 2:u2:棚2:1:1:温度 2:u2:棚2:1:2:温度", Rows(b.getNodeSensorbySensorIDList("AreaID=1", 1)));
        Assert.Equal("2:u2:棚2:1:1:Temperature 2:u2:棚2:1:2:Temperature", Rows(b.getNodeSensorbySensorIDEnList("UniqueID='u2'", 1)));
        Assert.Equal("1:2:1 2:3:1 3:3:1", S(b.getNodeSensorbySensorIDList("", "2,3"), x => $"{x.NodeNo}:{x.SensorNo}:{x.Channel}"));
        // The caller's "or" clause is applied as a whole before the sensor filter. Otherwise node
        // 1's sensors 1 and 2 would appear.
        Assert.Equal("3:3:光照", S(b.getNodeSensorbySensorIDList("NodeNo=1 or NodeNo=3", "3"), x => $"{x.NodeNo}:{x.SensorNo}:{x.ShortName}"));
        // Entries that are not numbers are skipped, so only sensor 2 on node 1 matches.
        Assert.Equal("1:2", S(b.getNodeSensorbySensorIDList("", "2,a,'"), x => $"{x.NodeNo}:{x.SensorNo}"));
        Assert.Empty(b.getNodeSensorbySensorIDList("", ""));
    }
}
