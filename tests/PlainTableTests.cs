/*
 * Exercises the plain single-table and view business classes against the DbTest database. Each
 * test writes rows through the class under test or raw Sql, then reads them back through its query
 * methods. Where-string classes take optional order and column-list arguments, where an empty
 * column list means all columns. Id-based classes take numeric keys, some paired with a second key
 * such as area, sensor or LED number. shopstore_controldevice takes a connection string on every
 * call instead of in its constructor. Paging methods take 1-based inclusive start and end row
 * positions.
 */
using System.Data;
using Angel.IOT3.NodeDataAccess;
using M = Angel.IOT3.NodeModel;

namespace Angel.IOT3.NodeBussiness.Tests;

public class PlainTableTests : DbTest
{
    /// <summary>
    /// Reads one column of the first table as strings, with DBNull as an empty string.
    /// </summary>
    static string[] Col(DataSet ds, string name) => ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();

    [Fact]
    public void SensorCategories_keys_family()
    {
        var b = new SensorCategories(Con);
        // On an empty table GetMaxId returns 0.
        Assert.Equal(0, b.GetMaxId());
        // Add returns the new ID. The second argument lists the columns to insert, and an empty
        // string writes all of them.
        int soil = b.Add(new M.SensorCategories { CategoryName = "soil" }, "CategoryName");
        int air = b.Add(new M.SensorCategories { CategoryName = "air" }, "");
        Assert.Equal(air, b.GetMaxId());
        Assert.Equal("soil", b.GetModel("ID=" + soil, "").CategoryName);
        // Update writes only the listed columns of the rows matching the where clause.
        Assert.True(b.Update(new M.SensorCategories { CategoryName = "water" }, "ID=" + soil, "CategoryName"));
        Assert.Equal(new[] { "air", "water" }, b.GetModelList("", "CategoryName", "").Select(m => m.CategoryName));
        Assert.Equal(2, b.GetRecordCount(""));
        // By ID the rows are soil then air, so position 2 alone is air, with only CategoryName
        // loaded.
        Assert.Equal("air", b.GetModelListByPage("", "ID", 2, 2, "CategoryName").Single().CategoryName);
        Assert.True(b.Delete("ID=" + soil));
        Assert.False(b.Exists("ID=" + soil));
        // GetModel returns null when no row matches.
        Assert.Null(b.GetModel("ID=" + soil, ""));
    }

    [Fact]
    public void ControlLog_keys_family_orders_and_limits_columns()
    {
        var b = new ControlLog(Con);
        var time = new DateTime(2026, 3, 1, 8, 30, 0);
        b.Add(new M.ControlLog { UniqueID = "n1", DeviceNo = "d1", Content = "on", LogTime = time }, "");
        b.Add(new M.ControlLog { UniqueID = "n1", DeviceNo = "d2", Content = "off" }, "UniqueID,DeviceNo,Content");
        // The column list limits what is read, so Content stays null even though the row holds
        // "off".
        var last = b.GetModel("UniqueID='n1'", "ID desc", "DeviceNo");
        Assert.Equal("d2", last.DeviceNo);
        Assert.Null(last.Content);
        // The first Add used an empty column list, so LogTime was stored.
        Assert.Equal(time, b.GetModel("DeviceNo='d1'", "", "").LogTime);
        // The where clause matches both rows, and Update changes each.
        Assert.True(b.Update(new M.ControlLog { Content = "reset" }, "UniqueID='n1'", "Content"));
        Assert.Equal(new[] { "reset", "reset" }, b.GetModelList("", "", "").Select(m => m.Content));
        Assert.Equal(new[] { "d2" }, Col(b.GetListByPage("", "ID desc", 1, 1, "DeviceNo"), "DeviceNo"));
        Assert.True(b.Delete("DeviceNo='d1'"));
        Assert.Equal(1, b.GetRecordCount(""));
    }

    [Theory]
    [InlineData("DataByTen")]
    [InlineData("DataByHour")]
    [InlineData("DataByDay")]
    [InlineData("DataByMonth")]
    public void Aggregated_readings_read(string table)
    {
        Sql($@"insert into {table} (UniqueID,SensorNo,Channel,CollectionTime,Data,MaxData,MinData) values
            ('n1',1,1,'2026-01-01 00:00:00',20.5,22,19),('n1',2,1,'2026-01-01 00:00:00',60,61,59),('n2',1,1,'2026-01-01 01:00:00',18,19,17)");
        // Creates the business class named like the table from the assembly that holds LEDNode,
        // passing Con. It is dynamic, so one theory covers all four classes, and results are cast
        // before comparing.
        dynamic b = Activator.CreateInstance(typeof(LEDNode).Assembly.GetType("Angel.IOT3.NodeBussiness." + table), Con);
        Assert.Equal(3, (int)b.GetMaxId());
        Assert.True((bool)b.Exists("UniqueID='n2'"));
        // The newest CollectionTime among sensor 1 rows is n2's 01:00 reading.
        dynamic m = b.GetModel("SensorNo=1", "CollectionTime desc", "");
        Assert.Equal("n2", (string)m.UniqueID);
        Assert.Equal(new DateTime(2026, 1, 1, 1, 0, 0), (DateTime?)m.CollectionTime);
        Assert.Equal(20.5m, (decimal?)b.GetModelList("UniqueID='n1'", "SensorNo", "Data")[0].Data);
        Assert.Equal(2, (int)b.GetRecordCount("UniqueID='n1'"));
        // n1 by SensorNo desc puts humidity first, whose MaxData is 61.
        Assert.Equal(new[] { "61" }, Col((DataSet)b.GetListByPage("UniqueID='n1'", "SensorNo desc", 1, 1, "MaxData"), "MaxData"));
        // Positions 2 to 5 of three rows return only rows 2 and 3.
        Assert.Equal(2, b.GetModelListByPage("", "ID", 2, 5, "").Count);
    }

    [Fact]
    public void GPRSNode_id_family()
    {
        var b = new GPRSNode(Con);
        int a = b.Add(new M.GPRSNode { GPRSName = "a" });
        int c = b.Add(new M.GPRSNode { GPRSName = "c" });
        int d = b.Add(new M.GPRSNode { GPRSName = "d" });
        Assert.True(b.Exists(a));
        Assert.True(b.Update(new M.GPRSNode { GPRSID = a, GPRSName = "b" }));
        Assert.Equal("b", b.GetModel(a).GPRSName);
        Assert.Equal("c", b.GetModel(c).GPRSName);
        // GetList's first argument limits the rows: 2 keeps d and c by GPRSID desc, and 0 returns
        // all three.
        Assert.Equal(new[] { "d", "c" }, Col(b.GetList(2, "", "GPRSID desc"), "GPRSName"));
        Assert.Equal(3, b.GetList(0, "", "").Tables[0].Rows.Count);
        // After the rename the names sort b, c, d, so position 2 is c.
        Assert.Equal(new[] { "c" }, Col(b.GetListByPage("", "GPRSName", 2, 2), "GPRSName"));
        // DeleteList takes a comma-separated string of ids.
        Assert.True(b.DeleteList(a + "," + d));
        Assert.Equal(new[] { "c" }, b.GetModelList("").Select(m => m.GPRSName));
        Assert.True(b.Delete(c));
        Assert.Empty(b.GetAllList().Tables[0].Rows);
        Assert.Null(b.GetModel(c));
    }

    [Fact]
    public void LEDNode_by_number_and_id()
    {
        var b = new LEDNode(Con);
        int id = b.Add(new M.LEDNode { LEDNumber = "L-01", LEDName = "gate" });
        // Exists needs both the LED number and the ID to match a row.
        Assert.True(b.Exists("L-01", id));
        Assert.False(b.Exists("L-02", id));
        Assert.True(b.Update(new M.LEDNode { ID = id, LEDNumber = "L-01", LEDName = "door" }));
        Assert.Equal("door", b.GetModelList("LEDNumber='L-01'").Single().LEDName);
        Assert.False(b.Delete("L-02", id));
        Assert.True(b.Delete("L-01", id));
        Assert.Equal(0, b.GetRecordCount(""));
    }

    [Fact]
    public void ControlActionInfo_by_area_and_id()
    {
        var b = new ControlActionInfo(Con);
        int id = b.Add(new M.ControlActionInfo { AreaID = 3, ActionName = "open" });
        int other = b.Add(new M.ControlActionInfo { AreaID = 4, ActionName = "close" });
        Assert.True(b.Exists(3, id));
        Assert.False(b.Exists(4, id));
        // The row with id belongs to area 3, so deleting it under area 4 removes nothing and
        // returns false.
        Assert.False(b.Delete(4, id));
        Assert.True(b.Delete(3, id));
        Assert.True(b.Delete("AreaID=4"));
        // The where delete already removed the area 4 row, so deleting by id finds nothing and
        // returns false.
        Assert.False(b.Delete(other));
    }

    [Fact]
    public void SensorModifyData_by_sensor_and_id()
    {
        var b = new SensorModifyData(Con);
        int id = b.Add(new M.SensorModifyData { SensorNo = 7, ModifyValue = 1.5m });
        // Exists checks SensorNo and ID together.
        Assert.True(b.Exists(7, id));
        Assert.False(b.Exists(8, id));
        Assert.Equal(1.5m, b.GetModel(id).ModifyValue);
        Assert.False(b.Delete(8, id));
        Assert.True(b.Delete(7, id));
        Assert.False(b.Exists(7, id));
    }

    [Fact]
    public void SystemMoniter_GetaModel_gives_the_record_as_a_dataset()
    {
        var b = new SystemMoniter(Con);
        b.Add(new M.SystemMoniter { MoniterName = "cpu", MoniterValue = "10%" });
        int id = b.Add(new M.SystemMoniter { MoniterName = "disk", MoniterValue = "50%" });
        // GetaModel returns a DataSet rather than a model, and a missing ID gives a table with no
        // rows.
        Assert.Equal(new[] { "disk" }, Col(b.GetaModel(id), "MoniterName"));
        Assert.Empty(b.GetaModel(id + 1).Tables[0].Rows);
    }

    [Fact]
    public void S30_keys_classes()
    {
        var action = new s30_ControlAction(Con);
        int a = action.Add(new M.s30_ControlAction { ActionName = "fan", ActionValue = "1" }, "");
        Assert.True(action.Update(new M.s30_ControlAction { ActionValue = "0" }, "ID=" + a, "ActionValue"));
        // Only ActionValue is loaded, and it holds the value Update wrote.
        Assert.Equal("0", action.GetModel("ActionName='fan'", "ActionValue").ActionValue);
        Assert.Equal(new[] { "fan" }, action.GetModelList("", "ActionName").Select(m => m.ActionName));

        var type = new s30_FMType(Con);
        type.Add(new M.s30_FMType { TypeName = "gateway", Remark = "r" }, "");
        // GetSmallList returns just ID and TypeName, leaving Remark out.
        var small = type.GetSmallList("");
        Assert.Equal(new[] { "ID", "TypeName" }, small.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName));

        var firmware = new s30_Firmware(Con);
        firmware.Add(new M.s30_Firmware { FMTypeID = 1, FirmwareName = "fw", Version = "1.0" }, "");
        Assert.Equal("1.0", firmware.GetModel("FirmwareName='fw'", "").Version);

        var mqtt = new s30_MqttServer(Con);
        int m = mqtt.Add(new M.s30_MqttServer { ServerName = "local", Address = "localhost", Port = 1883 }, "");
        Assert.True(mqtt.Update(new M.s30_MqttServer { Port = 8883 }, "ID=" + m, "Port"));
        Assert.Equal(8883, mqtt.GetModel("ID=" + m, "").Port);
    }

    [Fact]
    public void S30_hosts_actuators_and_io_devices()
    {
        var host = new s30_Host(Con);
        host.Add(new M.s30_Host { UniqueID = "h1", HostName = "north" });
        host.Add(new M.s30_Host { UniqueID = "h2", HostName = "south" });
        // The second argument orders the matches, so HostName desc picks south's h2.
        Assert.Equal("h2", host.GetModel("", "HostName desc").UniqueID);
        Assert.Equal(new[] { "north", "south" }, host.GetModelList("", "HostName").Select(m => m.HostName));

        var actuator = new s30_HostActuator(Con);
        int id = actuator.Add(new M.s30_HostActuator { HostID = 1, ActuatorNo = 2, ActuatorName = "pump" });
        Assert.True(actuator.Update(new M.s30_HostActuator { ID = id, HostID = 1, ActuatorNo = 2, ActuatorName = "valve" }));
        Assert.Equal("valve", actuator.GetModel("HostID=1", "").ActuatorName);

        var io = new s30_IODevice(Con);
        io.Add(new M.s30_IODevice { DeviceName = "relay", DeviceType = "DO" });
        io.Add(new M.s30_IODevice { DeviceName = "switch", DeviceType = "DI" });
        Assert.Equal("relay", io.GetModel("DeviceType='DO'").DeviceName);
        // Ordered by DeviceType, DI's switch comes before DO's relay.
        Assert.Equal(new[] { "switch", "relay" }, io.GetModelList("", "DeviceType").Select(m => m.DeviceName));
        Assert.True(io.Delete("DeviceType='DI'"));
        Assert.Equal(1, io.GetRecordCount(""));
    }

    [Fact]
    public void S30_NodeActuator_cached_list_is_served_again_from_the_cache()
    {
        var b = new s30_NodeActuator(Con);
        b.Add(new M.s30_NodeActuator { UniqueID = "cache-node", ActuatorNo = 1, ActuatorName = "fan" });
        string where = "UniqueID='cache-node'";
        // The list from this call is returned again for the same where, even after a second
        // actuator is added. An instance over the NewDb database gets an empty list for that
        // where. The uncached GetModelList and GetModel do see the new pump.
        var first = b.GetModelListByCache(where);
        b.Add(new M.s30_NodeActuator { UniqueID = "cache-node", ActuatorNo = 2, ActuatorName = "pump" });
        Assert.Same(first, b.GetModelListByCache(where));
        Assert.Empty(new s30_NodeActuator(NewDb()).GetModelListByCache(where));
        Assert.Single(first);
        Assert.Equal(2, b.GetModelList(where).Count);
        Assert.Equal("pump", b.GetModel(where, "ActuatorNo desc").ActuatorName);
    }

    [Fact]
    public void Shopstore_controldevice_reads_and_writes_on_the_given_connections()
    {
        // A second database file in the temp folder, built from iot.sql, shows that each call uses
        // only the connection string it is given.
        string other = Path.Combine(Path.GetTempPath(), "iot-" + Guid.NewGuid().ToString("N") + ".db");
        // Pooling is off so that no pooled connection keeps the temp file open when finally
        // deletes it.
        string read = "Data Source=" + other + ";Pooling=False";
        DbHelperSQLite.ExecuteSql(read, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "iot.sql")));
        try
        {
            var b = new shopstore_controldevice();
            int id = b.Add(new M.shopstore_controldevice { storeid = 1, devicename = "a" }, Con);
            b.Add(new M.shopstore_controldevice { storeid = 1, devicename = "b" }, Con);
            b.Add(new M.shopstore_controldevice { storeid = 1, devicename = "c" }, Con);
            // The rows were written through Con, so the other database sees none and its GetMaxId
            // is 0.
            Assert.False(b.Exists(id, read));
            Assert.Equal(0, b.GetMaxId(read));
            Assert.True(b.Exists(id, Con));
            Assert.True(b.Update(new M.shopstore_controldevice { id = id, storeid = 2, devicename = "z" }, Con));
            Assert.Equal("z", b.GetModel(id, Con).devicename);
            // The first row moved to store 2, so store 1's first two rows by id are b and c.
            Assert.Equal(new[] { "b", "c" }, Col(b.GetListByPage("storeid=1", "id", 1, 2, Con), "devicename"));
            // The three adds are taken to have consecutive ids, so id+1 is b and id+2 is c.
            Assert.True(b.DeleteList(id + "," + (id + 1), Con));
            Assert.Equal(new[] { "c" }, b.GetModelList("", Con).Select(m => m.devicename));
            Assert.True(b.Delete(id + 2, Con));
            Assert.Equal(0, b.GetRecordCount("", Con));
        }
        finally
        {
            File.Delete(other);
        }
    }

    [Fact]
    public void Views_over_product_sensors_and_control_devices()
    {
        Sql(@"insert into Sensor (SensorNo,ShortName,EnName,Unit) values (1,'温度','Temperature','℃');
              insert into ProductSensor (ProductID,SensorNo,Channel,ShortName,EnName) values (5,1,1,'空气温度','Air temperature'),(5,2,1,'湿度','Humidity');
              insert into ControlNode (UniqueID,NodeName,AreaID) values ('c1','panel',9);
              insert into ControlDevice (ControlNodeID,ParentID,DeviceNo,DeviceName) values (1,0,'D1','fan'),(1,1,'D2','fan speed')");
        var product = new vw_ProductSensor(Con);
        // The view takes Unit from Sensor. Sensor 2 has no Sensor row but still appears, with a
        // null Unit.
        Assert.Equal("℃", product.GetModel("SensorNo=1").Unit);
        Assert.Null(product.GetModel("SensorNo=2").Unit);
        // GetList's first argument limits the result to one row, the top by SensorNo desc.
        Assert.Equal(new[] { "湿度" }, Col(product.GetList(1, "ProductID=5", "SensorNo desc"), "ShortName"));
        Assert.Equal(2, product.GetRecordCount("ProductID=5"));

        var device = new vw_iot_ControlDeviceList(Con);
        // Only DeviceNo and NodeName are read, so DeviceName is null. NodeName comes from the
        // ControlNode row.
        var child = device.GetModel("ParentID=1", "", "DeviceNo,NodeName");
        Assert.Equal(("D2", "panel", null), (child.DeviceNo, child.NodeName, child.DeviceName));
        // Both devices belong to control node 1 in area 9, so each carries c1.
        Assert.Equal(new[] { "c1", "c1" }, device.GetModelList("AreaID=9", "UniqueID").Select(m => m.UniqueID));
        Assert.Equal(new[] { "D2" }, Col(device.GetListByPage("", "DeviceNo desc", 1, 1, "DeviceNo"), "DeviceNo"));
    }

    [Fact]
    public void ControlNodeList_by_area_ids()
    {
        Sql("insert into ControlNode (UniqueID,NodeName,AreaID) values ('a','p1',1),('b','p2',2),('c','p3',3)");
        var b = new vw_iot_ControlNodeList(Con);
        // "0" returns every node regardless of area.
        Assert.Equal(3, b.GetModelListByAreaIDs("0", "").Count);
        // Spaces after the commas in the id list are accepted.
        Assert.Equal(new[] { "a", "c" }, b.GetModelListByAreaIDs("1, 3", "").Select(m => m.UniqueID));
        Assert.Equal(new[] { "c" }, b.GetModelListByAreaIDs("1,3", "NodeName='p3'").Select(m => m.UniqueID));
        // A list holding anything but ids returns no rows.
        Assert.Empty(b.GetModelListByAreaIDs("1) or (1=1", ""));
        Assert.Equal("p2", b.GetModel("AreaID=2").NodeName);
        // By AreaID the nodes are a, b, c, so position 2 is b.
        Assert.Equal(new[] { "b" }, b.GetModelListByPage("", "AreaID", 2, 2).Select(m => m.UniqueID));
    }
}
