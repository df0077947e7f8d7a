using System.Data;
using M = Angel.IOT3.NodeModel;

namespace Angel.IOT3.NodeBussiness.Tests;

public class SensorTests : DbTest
{
    // Product 10: temperature and humidity; product 20: two temperature channels and light.
    void Seed() => Sql(@"insert into Sensor (SensorNo,ShortName,EnName,Unit) values (1,'温度','Temperature','C'),(2,'湿度','Humidity','%'),(3,'光照','Light','lux');
        insert into ProductSensor (ProductID,SensorNo,Channel,ShortName,EnName) values (10,1,1,'温度','Temp'),(10,2,1,'湿度','Hum'),(20,3,1,'光照','Light'),(20,1,2,'温度','Temp'),(20,1,1,'温度','Temp');
        insert into SensorNode (NodeNo,UniqueID,Location,AreaID,ProductID) values (1,'u1','棚1',1,10),(2,'u2','棚2',1,20),(3,'u3','棚3',2,20),(4,'u4','棚4',2,99)");

    static string S<T>(IEnumerable<T> items, Func<T, object> f) => string.Join(" ", items.Select(f));

    [Fact]
    public void Sensor_keys_family()
    {
        var b = new Sensor(Con);
        int t = b.Add(new M.Sensor { SensorNo = 1, ShortName = "温度", Unit = "C" }, "SensorNo,ShortName,Unit");
        int h = b.Add(new M.Sensor { SensorNo = 2, ShortName = "湿度", EnName = "Humidity" }, "");
        Assert.Equal(h, b.GetMaxId());
        var m = b.GetModel("SensorNo=1", "ShortName");
        Assert.Equal("温度", m.ShortName);
        Assert.Null(m.Unit);
        Assert.True(b.Update(new M.Sensor { EnName = "Temperature" }, "ID=" + t, "EnName"));
        Assert.Equal("Temperature Humidity", S(b.GetModelList("", "SensorNo", "EnName"), x => x.EnName));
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
        Assert.Equal("1:1:1:u1:棚1:温度:Temperature:C 1:2:1:u1:棚1:湿度:Humidity:%",
            S(one, v => $"{v.NodeNo}:{v.SensorNo}:{v.Channel}:{v.UniqueID}:{v.Location}:{v.ShortName}:{v.EnName}:{v.Unit}"));
        Assert.Equal("1:1:1 1:2:1 2:1:1 2:1:2 2:3:1", S(b.GetSensorListByNodeNoString("1, 2"), v => $"{v.NodeNo}:{v.SensorNo}:{v.Channel}"));
        Assert.Equal("1:1 1:2", S(b.GetSensorListByNodeNoString("1,x');--"), v => v.NodeNo + ":" + v.SensorNo));
        Assert.Empty(b.GetSensorListByNodeNoString(""));
        Assert.Empty(b.GetSensorListByNodeNoString("4"));
        // Distinct sensors over the nodes, without node columns.
        Assert.Equal("1:1:温度:C 1:2:温度:C 3:1:光照:lux", S(b.GetSViewByNodeNoString("2,3"), v => $"{v.SensorNo}:{v.Channel}:{v.ShortName}:{v.Unit}"));
        Assert.Equal("1:1:Temperature 1:2:Temperature 2:1:Humidity 3:1:Light", S(b.GetSViewByNodeNoString("1,3,y"), v => $"{v.SensorNo}:{v.Channel}:{v.EnName}"));
    }
}
