/*
 * Tests the s30 business classes whose extra query methods join a second table to fill a name or
 * type field. Most tests add rows through the class, then check that the joined variants fill that
 * field while the plain methods leave it empty. A row with no partner in the joined table still
 * comes back, with a null in that field. The last test checks the PageCount that one paged query
 * adds. Paging takes 1-based inclusive start and end positions.
 */
using System.Data;
using M = Angel.IOT3.NodeModel;

namespace Angel.IOT3.NodeBussiness.Tests;

public class S30JoinedTests : DbTest
{
    static string[] Col(DataSet ds, string name) => ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();

    /// <summary>
    /// Seeds sensor 1 as 温度 and sensor 2 as 湿度 for the SensorName joins.
    /// </summary>
    void Sensors() => Sql("insert into Sensor (SensorNo,ShortName,EnName,Unit) values (1,'温度','T','℃'),(2,'湿度','H','%')");

    [Fact]
    public void HostSensor_crud_and_sensor_name()
    {
        Sensors();
        var b = new s30_HostSensor(Con);
        int a = b.Add(new M.s30_HostSensor { HostID = 1, SensorNo = 1 });
        // SensorNo 9 has no Sensor row, and the update below moves this row to sensor 2.
        int c = b.Add(new M.s30_HostSensor { HostID = 1, SensorNo = 9 });
        Assert.True(b.Update(new M.s30_HostSensor { ID = c, HostID = 1, SensorNo = 2 }));
        Assert.Equal(c, b.GetMaxId());
        // With the Sensor join, the newest host 1 row is c, named 湿度.
        var m = b.GetModelSensorName("HostID=1 and SensorNo>0", "ID desc");
        Assert.Equal((c, 2, "湿度"), (m.ID, m.SensorNo, m.SensorName));
        // Plain GetModel doesn't join, so SensorName stays null.
        Assert.Null(b.GetModel("HostID=1", "ID desc").SensorName);
        b.Add(new M.s30_HostSensor { HostID = 2, SensorNo = 9 });
        // The host 2 row points at missing sensor 9, yet it is listed with a null name, which
        // sorts first.
        Assert.Equal(new[] { null, "温度", "湿度" }, b.GetModelListSensorName("", "SensorName").Select(x => x.SensorName));
        Assert.Equal(new[] { a, c }, b.GetModelList("HostID=1", "").Select(x => x.ID));
        Assert.Equal(new[] { c }, b.GetModelListByPage("HostID=1", "ID desc", 1, 1).Select(x => x.ID));
        Assert.True(b.Delete("HostID=2"));
        Assert.False(b.Exists("HostID=2"));
        Assert.Equal(2, b.GetRecordCount(""));
    }

    [Fact]
    public void ModuleTypeInfo_crud_and_sensor_name()
    {
        Sensors();
        var b = new s30_ModuleTypeInfo(Con);
        int a = b.Add(new M.s30_ModuleTypeInfo { ModuleTypeID = 3, SensorNo = 2 });
        b.Add(new M.s30_ModuleTypeInfo { ModuleTypeID = 4, SensorNo = 1 });
        Assert.True(b.Update(new M.s30_ModuleTypeInfo { ID = a, ModuleTypeID = 3, SensorNo = 1 }));
        Assert.Equal(1, b.GetModel("ModuleTypeID=3").SensorNo);
        // The where clause can name the joined SensorName. After the update both modules use
        // sensor 1, listed 4 then 3 by ID desc.
        Assert.Equal(new[] { "4", "3" }, Col(b.GetListSensorName("SensorName='温度'", "ID desc"), "ModuleTypeID"));
        var m = b.GetModelListSensorName("ModuleTypeID=4", "").Single();
        Assert.Equal((1, "温度"), (m.SensorNo, m.SensorName));
        Assert.Equal(4, b.GetModelList("", "ModuleTypeID desc")[0].ModuleTypeID);
        Assert.Equal(a, b.GetModelListByPage("", "ModuleTypeID", 1, 1).Single().ID);
        Assert.True(b.Delete("ModuleTypeID=3"));
        Assert.False(b.Exists("ModuleTypeID=3"));
        Assert.Equal(1, b.GetRecordCount(""));
    }

    [Fact]
    public void NodeSensor_crud_and_sensor_type_name()
    {
        Sensors();
        var b = new s30_NodeSensor(Con);
        int a = b.Add(new M.s30_NodeSensor { UniqueID = "n1", SensorNo = 2 });
        // A repeated UniqueID and SensorNo pair is stored as a separate row.
        int c = b.Add(new M.s30_NodeSensor { UniqueID = "n1", SensorNo = 2 });
        Assert.True(b.Update(new M.s30_NodeSensor { ID = a, UniqueID = "n2", SensorNo = 1 }));
        Assert.Equal(c, b.GetModel("UniqueID='n1'", "").ID);
        // Ordered by SensorNo, a comes first (now sensor 1 on n2), named 温度.
        var m = b.GetModelSensor("ID>0", "SensorNo");
        Assert.Equal(("n2", "温度"), (m.UniqueID, m.SensorName));
        Assert.Equal(new[] { "湿度", "温度" }, b.GetModelListSensor("", "ID desc").Select(x => x.SensorName));
        Assert.Single(b.GetModelList("UniqueID='n2'"));
        // By SensorNo desc the rows are c (2) then a (1), so position 2 is a.
        Assert.Equal(a, b.GetModelListByPage("", "SensorNo desc", 2, 2).Single().ID);
        Assert.True(b.Delete("UniqueID='n2'"));
        Assert.Equal(1, b.GetRecordCount(""));
        Assert.Equal(c, b.GetMaxId());
    }

    [Fact]
    public void NodeAStatus_crud_and_actuator_name_of_the_same_node()
    {
        Sql("insert into s30_NodeActuator (UniqueID,ActuatorNo,ActuatorName) values ('n1',1,'fan'),('n2',1,'pump'),('n1',2,'valve')");
        var b = new s30_NodeAStatus(Con);
        int a = b.Add(new M.s30_NodeAStatus { UniqueID = "n1", ActuatorNo = 1 });
        int c = b.Add(new M.s30_NodeAStatus { UniqueID = "n2", ActuatorNo = 2 });
        // n2 has no actuator 2, so the name is null.
        Assert.Null(b.GetModelActuatorName("ID=" + c).ActuatorName);
        Assert.True(b.Update(new M.s30_NodeAStatus { ID = c, UniqueID = "n2", ActuatorNo = 1, Status = 1 }));
        // The join matches UniqueID as well as ActuatorNo: n2's actuator 1 is pump, not n1's fan.
        var m = b.GetModelActuatorName("UniqueID='n2'");
        Assert.Equal(("pump", 1), (m.ActuatorName, m.Status));
        Assert.Equal(new[] { "fan", "pump" }, b.GetModelListActuatorName("ActuatorNo=1").Select(x => x.ActuatorName));
        Assert.Equal(a, b.GetModel("UniqueID='n1'").ID);
        Assert.Equal(2, b.GetModelList("").Count);
        Assert.Equal(c, b.GetModelListByPage("", "UniqueID desc", 1, 1).Single().ID);
        Assert.True(b.Delete("ID=" + a));
        Assert.False(b.Exists("UniqueID='n1'"));
    }

    [Fact]
    public void IODeviceInfo_crud_and_io_device_columns_paged()
    {
        var io = new s30_IODevice(Con);
        int relay = io.Add(new M.s30_IODevice { DeviceName = "relay", DeviceType = "DO" });
        int sw = io.Add(new M.s30_IODevice { DeviceName = "switch", DeviceType = "DI" });
        var b = new s30_IODeviceInfo(Con);
        int a = b.Add(new M.s30_IODeviceInfo { IODeviceID = sw });
        b.Add(new M.s30_IODeviceInfo { IODeviceID = sw });
        int c = b.Add(new M.s30_IODeviceInfo { IODeviceID = relay });
        Assert.True(b.Update(new M.s30_IODeviceInfo { ID = a, IODeviceID = relay }));
        // Two rows now point at relay, and with no order given GetModel returns a.
        Assert.Equal(a, b.GetModel("IODeviceID=" + relay).ID);
        var m = b.GetModelListIODevice("DeviceType='DO'", "ID desc");
        Assert.Equal(new[] { (c, "relay"), (a, "relay") }, m.Select(x => (x.ID, x.DeviceName)));
        // By ID desc the rows are c (DO), b (DI) and a (DO), so positions 2 to 3 give DI then DO.
        Assert.Equal(new[] { "DI", "DO" }, b.GetModelListByPageIODevice("", "ID desc", 2, 3).Select(x => x.DeviceType));
        // Positions past the three rows return an empty list.
        Assert.Empty(b.GetModelListByPageIODevice("", "", 4, 5));
        Assert.Equal(new[] { c, a }, b.GetModelList("IODeviceID=" + relay, "ID desc").Select(x => x.ID));
        Assert.Equal(2, b.GetModelListByPage("", "", 2, 9).Count);
        Assert.True(b.Delete("IODeviceID=" + relay));
        Assert.Equal(1, b.GetRecordCount(""));
    }

    [Fact]
    public void Module_crud_and_module_type_columns_paged()
    {
        var t = new s30_ModuleType(Con);
        int io = t.Add(new M.s30_ModuleType { TypeName = "io" });
        int rs = t.Add(new M.s30_ModuleType { TypeName = "rs485" });
        var b = new s30_Module(Con);
        int a = b.Add(new M.s30_Module { ModuleTypeID = io });
        b.Add(new M.s30_Module { ModuleTypeID = rs });
        int c = b.Add(new M.s30_Module { ModuleTypeID = 99 });
        // Module c points at type 99, which doesn't exist. By TypeName desc, rs485 comes first.
        Assert.Equal("rs485", b.GetModelTypeInfo("ModuleTypeID>0", "TypeName desc").TypeName);
        // Module c is still listed, with a null TypeName.
        Assert.Equal(new[] { "io", null }, b.GetModelListTypeInfo("ID<>2", "").Select(x => x.TypeName));
        Assert.Equal(new[] { "rs485", "io" }, Col(b.GetListTypeInfo("TypeName is not null", "ID desc"), "TypeName"));
        Assert.Equal(new[] { "rs485" }, b.GetModelListByPageTypeInfo("", "ID", 2, 2).Select(x => x.TypeName));
        Assert.True(b.Update(new M.s30_Module { ID = c, ModuleTypeID = rs }));
        Assert.Equal(c, b.GetModel("ModuleTypeID=" + rs, "ID desc").ID);
        Assert.Equal(new int?[] { rs, rs, io }, b.GetModelList("", "ID desc").Select(x => x.ModuleTypeID));
        Assert.Equal(a, b.GetModelListByPage("", "ModuleTypeID", 1, 1).Single().ID);
        Assert.True(b.Delete("ModuleTypeID=" + rs));
        Assert.Equal(1, b.GetRecordCount(""));
    }

    [Fact]
    public void ModuleType_crud_and_page_count()
    {
        var b = new s30_ModuleType(Con);
        foreach (var n in new[] { "a", "b", "c", "d", "e" })
            b.Add(new M.s30_ModuleType { TypeName = n });
        Assert.True(b.Update(new M.s30_ModuleType { ID = 1, TypeName = "z" }));
        Assert.Equal(1, b.GetModel("TypeName='z'").ID);
        // PageCount is the matching row count divided by the page size end − start + 1, rounded
        // up. Here z, e, d and b match, 4 ÷ 2 = 2, and positions 3 to 4 are d and b.
        var page = b.GetModelListByPagePageCount("TypeName<>'c'", "TypeName desc", 3, 4);
        Assert.Equal(new[] { ("d", 2), ("b", 2) }, page.Select(x => (x.TypeName, x.PageCount.Value)));
        // Five rows at page size 3 give 5 ÷ 3 rounded up, which is 2.
        Assert.Equal(new int?[] { 2, 2 }, b.GetModelListByPagePageCount("", "ID", 4, 6).Select(x => x.PageCount));
        // Page size 5 over five rows gives a single page.
        Assert.Equal(1, b.GetModelListByPagePageCount("", "", 1, 5)[4].PageCount);
        Assert.Empty(b.GetModelListByPagePageCount("", "", 6, 9));
        // Non-paged lists leave PageCount null.
        Assert.Null(b.GetModelList("", "")[0].PageCount);
        Assert.Equal("e", b.GetModelListByPage("", "TypeName desc", 2, 2).Single().TypeName);
        Assert.True(b.Delete("TypeName='z'"));
        Assert.False(b.Exists("ID=1"));
        Assert.Equal(4, b.GetRecordCount(""));
        // GetMaxId still returns 5 after ID 1 is deleted.
        Assert.Equal(5, b.GetMaxId());
    }
}
