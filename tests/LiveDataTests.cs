/*
 * Checks the LiveData business class against a seeded SQLite schema. The constructor fills
 * SensorNode, Sensor and nine LiveData readings, and each test builds a LiveData over the base
 * class's Con. The tests compare the returned DataSets as header names, column values or whole
 * rows. The static helpers read only Tables[0], so every assertion covers the first table. Most
 * time-table queries take a grain, a value type, a From/To window, an order, a unit flag and a
 * comma-separated list of node numbers. The expected strings are traced from the seed rows.
 */
using System.Data;
using M = Angel.IOT3.NodeModel;

namespace Angel.IOT3.NodeBussiness.Tests;

public class LiveDataTests : DbTest
{
    /// <summary>
    /// The window includes both ends: readings at exactly 09:00 and 10:00 appear, but those at
    /// 08:00 and 12:00 do not.
    /// </summary>
    const string From = "2026-01-01 09:00:00", To = "2026-01-01 10:00:00";
    /// <summary>
    /// Turns each row's cell in the named column into a string; DBNull becomes an empty string,
    /// which is how missing cells appear in the expected arrays.
    /// </summary>
    static string[] Col(DataSet ds, string name) => ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
    static string[] Heads(DataSet ds) => ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
    /// <summary>
    /// Joins cells with commas and rows with " | ", so an empty cell shows as two adjacent commas
    /// or a trailing comma.
    /// </summary>
    static string Rows(DataSet ds) => string.Join(" | ", ds.Tables[0].Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));

    // Window 09:00..10:00 cuts off n1's 08:00 and 12:00 readings and n2's reading of the next day; n3 is never listed.
    public LiveDataTests()
    {
        // IDs 1 to 9 follow insert order, which Keys_family relies on (ID 5 is n2's 70.456, ID 6
        // is n1's 12).
        Sql(@"insert into SensorNode (NodeNo,UniqueID,Location) values (1,'n1','north'),(2,'n2','south'),(3,'n3','east');
            insert into Sensor (SensorNo,ShortName,EnName,Unit) values (1,'温度','Temp','℃'),(2,'湿度','Hum','%');
            insert into LiveData (UniqueID,SensorNo,Channel,CollectionTime,Data) values
              ('n1',1,1,'2026-01-01 08:00:00',10),('n1',1,1,'2026-01-01 09:00:00',11),('n1',2,1,'2026-01-01 09:00:00',60),
              ('n2',1,1,'2026-01-01 09:00:00',20),('n2',2,1,'2026-01-01 10:00:00',70.456),('n1',1,1,'2026-01-01 10:00:00',12),
              ('n1',1,1,'2026-01-01 12:00:00',13),('n3',1,1,'2026-01-01 09:00:00',30),('n2',1,1,'2026-01-02 09:00:00',21)");
    }

    [Fact]
    public void Keys_family()
    {
        var b = new LiveData(Con);
        Assert.Equal(9, b.GetMaxId());
        Assert.True(b.Exists("UniqueID='n3'"));
        // Order "Data desc" makes n2's 70.456 at 10:00, ID 5, the first match.
        var m = b.GetModel("UniqueID='n2'", "Data desc", "");
        Assert.Equal((5, 70.456m, 2, new DateTime(2026, 1, 1, 10, 0, 0)), (m.ID, m.Data.Value, m.SensorNo.Value, m.CollectionTime.Value));
        Assert.Equal(new[] { "20", "21" }, Col(b.GetList("uniqueid='n2' and sensorno=1", "Data", "data"), "Data"));
        // Only UniqueID is read, so Data stays null even though ID 1 holds 10.
        Assert.Null(b.GetModelList("ID=1", "", "UniqueID")[0].Data);
        // GetRecordCount takes no window, so all four n1 temperature readings count (08:00, 09:00,
        // 10:00, 12:00).
        Assert.Equal(4, b.GetRecordCount("UniqueID='n1' and SensorNo=1"));
        // Start and end are 1-based inclusive row positions. ID desc gives 9, 8, 7, …, so
        // positions 2 to 3 are 8 and 7.
        Assert.Equal(new[] { 8, 7 }, b.GetModelListByPage("", "ID desc", 2, 3, "ID").Select(x => x.ID));
        // n1 by Data desc is 60, 13, 12, 11, 10, so position 3 is the 12 reading with ID 6.
        Assert.Equal(new[] { "6" }, Col(b.GetListByPage("UniqueID='n1'", "Data desc", 3, 3, ""), "ID"));
    }

    [Fact]
    public void Table_has_a_row_per_time_and_a_column_per_node_sensor_and_channel_in_the_window()
    {
        var b = new LiveData(Con);
        // Headers are Location, the sensor ShortName and, with the unit flag true, the unit in
        // brackets. n3 is absent because only nodes 1 and 2 are listed.
        var ds = b.GetData("live", "max", From, To, "", true, "1,2");
        Assert.Equal(new[] { "CollectionTime", "north 温度(℃)", "north 湿度(%)", "south 温度(℃)", "south 湿度(%)" }, Heads(ds));
        // Each distinct time in the window is one row, with a blank wherever a node has no reading
        // at that time. South has no humidity at 09:00 and only humidity at 10:00.
        Assert.Equal("2026-01-01 09:00:00,11,60,20, | 2026-01-01 10:00:00,12,,,70.456", Rows(ds));
        // The En variant heads columns by EnName, and the false unit flag drops the brackets.
        var en = b.GetDataEn("live", "avg", From, To, "CollectionTime desc", false, "2");
        Assert.Equal(new[] { "CollectionTime", "south Temp", "south Hum" }, Heads(en));
        Assert.Equal("2026-01-01 10:00:00,,70.456 | 2026-01-01 09:00:00,20,", Rows(en));
        // Without names, columns are headed by node number, and an empty grain still reads
        // LiveData. Ending at 12:00 adds n1's 13.
        var noname = b.GetDataNoName("", "", From, "2026-01-01 12:00:00", "", false, "1,2");
        Assert.Equal(new[] { "CollectionTime", "1 温度", "1 湿度", "2 温度", "2 湿度" }, Heads(noname));
        Assert.Equal(new[] { "11", "12", "13" }, Col(noname, "1 温度"));
        // An empty node list yields a table with no rows.
        Assert.Empty(b.GetData("live", "avg", From, To, "", true, "").Tables[0].Rows);
        // A second channel for n1 sensor 1 makes that sensor's columns carry the channel number
        // (温度1, 温度2), while single-channel humidity stays plain.
        Sql("insert into LiveData (UniqueID,SensorNo,Channel,CollectionTime,Data) values ('n1',1,2,'2026-01-01 09:00:00',15)");
        Assert.Equal(new[] { "CollectionTime", "north 温度1", "north 温度2", "north 湿度" }, Heads(b.GetData("live", "avg", From, To, "", false, "1")));
    }

    [Fact]
    public void Grainsize_chooses_the_table_and_valuetype_the_column()
    {
        // The 08:50 DataByTen row lies before From, so only the 09:10 row is in the window.
        Sql(@"insert into DataByTen (UniqueID,SensorNo,Channel,CollectionTime,Data,MaxData,MinData) values ('n1',1,1,'2026-01-01 09:10:00',1,2,0),('n1',1,1,'2026-01-01 08:50:00',9,9,9);
            insert into DataByHour (UniqueID,SensorNo,Channel,CollectionTime,Data,MaxData,MinData) values ('n1',1,1,'2026-01-01 09:00:00',3,4,2);
            insert into DataByDay (UniqueID,SensorNo,Channel,CollectionTime,Data,MaxData,MinData) values ('n1',1,1,'2026-01-01 00:00:00',5,6,4);
            insert into DataByMonth (UniqueID,SensorNo,Channel,CollectionTime,Data,MaxData,MinData) values ('n1',1,1,'2026-01-01 00:00:00',7,8,6)");
        var b = new LiveData(Con);
        // Each tuple is grain, value type, window start and expected cell. Ten with max reads
        // MaxData (2) and hour with min reads MinData (2). Day with avg reads Data (5), and an
        // unknown value type also falls back to Data (7). An unknown grain reads LiveData, where
        // the 08:00 raw reading 10 comes back even for min.
        foreach (var (grain, value, start, data) in new[] { ("ten", "max", From, "2"), ("hour", "min", From, "2"), ("day", "avg", "2026-01-01 00:00:00", "5"),
            ("month", "other", "2026-01-01 00:00:00", "7"), ("other", "min", "2026-01-01 08:00:00", "10") })
        {
            var ds = b.GetData(grain, value, start, To, "", true, "1");
            Assert.Equal(data, ds.Tables[0].Rows[0]["north 温度(℃)"].ToString());
        }
        Assert.Single(b.GetData("ten", "avg", From, To, "", true, "1").Tables[0].Rows);
    }

    [Fact]
    public void One_nodes_table_and_pages_of_tables()
    {
        var b = new LiveData(Con);
        // Takes a UniqueID instead of node numbers. The window runs into the next day, so south
        // temperature shows 20, a blank for the 10:00 row, then 21.
        var one = b.GetDataStatic("live", "avg", From, "2026-01-02 09:00:00", "", true, "n2");
        Assert.Equal(new[] { "CollectionTime", "south 温度(℃)", "south 湿度(%)" }, Heads(one));
        Assert.Equal(new[] { "20", "", "21" }, Col(one, "south 温度(℃)"));
        // The paged overload puts start and end positions before the unit flag. The whole day in
        // descending order has times 12:00, 10:00, 09:00 and 08:00, so positions 2 and 3 are 10:00
        // and 09:00, and their positions fill a RowNumber column.
        var page = b.GetData("live", "avg", "2026-01-01 00:00:00", "2026-01-01 23:00:00", "CollectionTime desc", 2, 3, false, "1,2");
        Assert.Equal(new[] { "CollectionTime", "north 温度", "north 湿度", "south 温度", "south 湿度", "RowNumber" }, Heads(page));
        Assert.Equal("2026-01-01 10:00:00,12,,,70.456,2 | 2026-01-01 09:00:00,11,60,20,,3", Rows(page));
        // Node 1 has only 09:00 and 10:00 in the window, so positions 2 to 5 return just the 10:00
        // row.
        var en = b.GetDataEn2("live", "avg", From, To, "", 2, 5, true, "1");
        Assert.Equal(new[] { "CollectionTime", "north Temp(℃)", "north Hum(%)", "RowNumber" }, Heads(en));
        Assert.Equal("2026-01-01 10:00:00,12,,2", Rows(en));
    }

    [Fact]
    public void Product_table_has_the_listed_sensors_named_by_the_product_and_rounded_to_range()
    {
        var b = new LiveData(Con);
        var list = new List<M.ProductSensor> { new() { SensorNo = 2, Channel = 1, ShortName = "空气湿度", EnName = "RH" }, new() { SensorNo = 1, Channel = 2, ShortName = "x" } };
        // Only sensors in the product list become columns, headed by the product's ShortName. The
        // int before the list sets the decimal places, so 70.456 becomes 70.5. Temperature channel
        // 1 isn't listed, so n2's 20 is absent. Listed sensor 1 channel 2 has no readings and gets
        // no column.
        var ds = b.GetData("live", "avg", From, To, "", true, 1, list, "1,2");
        Assert.Equal(new[] { "CollectionTime", "north 空气湿度(%)", "south 空气湿度(%)" }, Heads(ds));
        Assert.Equal("2026-01-01 09:00:00,60, | 2026-01-01 10:00:00,,70.5", Rows(ds));
        // Zero decimals round 70.456 to 70, and the product's EnName RH heads the column.
        var en = b.GetDataEn("live", "avg", From, To, "CollectionTime desc", false, 0, list, "2");
        Assert.Equal("south RH", Heads(en)[1]);
        Assert.Equal(new[] { "70" }, Col(en, "south RH"));
        // An empty product list yields no rows.
        Assert.Empty(b.GetData("live", "avg", From, To, "", true, 1, new List<M.ProductSensor>(), "1,2").Tables[0].Rows);
    }

    [Fact]
    public void Chart_series_per_node_newest_topnum_or_in_a_window_oldest_first()
    {
        var b = new LiveData(Con);
        // The third argument picks the sensor. Each listed node's two newest temperature readings
        // are taken (north 13 and 12, south 21 and 20) and merged into one table sorted oldest
        // first.
        var top = b.GetData("1,2", "live", "1", "1", true, 2, "avg");
        Assert.Equal(new[] { "CollectionTime", "north(℃)", "south(℃)" }, Heads(top));
        Assert.Equal("2026-01-01 09:00:00,,20 | 2026-01-01 10:00:00,12, | 2026-01-01 12:00:00,13, | 2026-01-02 09:00:00,,21", Rows(top));
        // Sensor 2 with a top count of 1 gives node 1's single 60. Without the unit flag the
        // header is just the location.
        Assert.Equal(new[] { "60" }, Col(b.GetData("1", "live", "2", "1", false, 1, "avg"), "north"));
        // Instead of a top count this takes a DateTime window, and every listed node gets a
        // column, so east's 30 at 09:00 appears.
        var all = b.GetDataAllTime("1,2,3", "live", "1", "1", false, DateTime.Parse(From), DateTime.Parse(To), "avg");
        Assert.Equal(new[] { "CollectionTime", "north", "south", "east" }, Heads(all));
        Assert.Equal("2026-01-01 09:00:00,11,20,30 | 2026-01-01 10:00:00,12,,", Rows(all));
    }

    [Fact]
    public void Count_of_table_rows_and_one_nodes_readings()
    {
        var b = new LiveData(Con);
        // Counts distinct reading times, the rows of the time table: 09:00 and 10:00 for nodes 1
        // and 2.
        Assert.Equal(2, b.GetDataCount("live", From, To, "1,2"));
        Assert.Equal(1, b.GetDataCount("live", From, To, "3"));
        // South over the two days has 09:00, 10:00 and the next day's 09:00.
        Assert.Equal(3, b.GetDataCount("live", "2026-01-01 00:00:00", "2026-01-02 23:00:00", "2"));
        // No DataByHour rows are seeded in this test, so the hour grain counts zero.
        Assert.Equal(0, b.GetDataCount("hour", From, To, "1,2"));
        // This overload returns one node's raw readings with Location instead of a pivoted table.
        // The window up to 12:00 gives 11, 12 and 13.
        var ds = b.GetData("live", "avg", From, "2026-01-01 12:00:00", 1, 1, 1);
        Assert.Equal(new[] { "11", "12", "13" }, Col(ds, "Data"));
        Assert.Equal(new[] { "north", "north", "north" }, Col(ds, "Location"));
        // Changing the last argument to 2 matches nothing, since every seeded reading is on
        // channel 1.
        Assert.Empty(b.GetData("live", "avg", From, To, 1, 1, 2).Tables[0].Rows);
    }

    [Fact]
    public void One_sensor_lists_by_where_with_range_decimals()
    {
        var b = new LiveData(Con);
        // The int sets decimal places: 70.456 becomes 70.5 while 20 stays 20. ShortName comes from
        // the Sensor table.
        var ds = b.GetDataOneSensor("live", "avg", From, To, 1, "UniqueID='n2'");
        Assert.Equal(new[] { "20", "70.5" }, Col(ds, "Data"));
        Assert.Equal(new[] { "温度", "湿度" }, Col(ds, "ShortName"));
        // NoControlTime ignores From and To, so n1's 08:00 and 12:00 readings are included,
        // ordered by the last argument.
        var free = b.GetDataOneSensorNoControlTime("live", "avg", From, To, 2, "UniqueID='n1' and SensorNo=1", "Data desc");
        Assert.Equal(new[] { "13", "12", "11", "10" }, Col(free, "Data"));
        // The where clause may name NodeNo from SensorNode, and two decimals give 70.46.
        Assert.Equal(new[] { "70.46" }, Col(b.GetDataOneSensorNoControlTime("live", "avg", From, To, 2, "SensorNo=2 and NodeNo=2", ""), "Data"));
        // Here the last argument selects the columns. From 08:30 the humidity readings are 60 and
        // 70.456, and the second rounds to 70.
        var cols = b.GetDataOneSensor("live", "avg", "2026-01-01 08:30:00", To, 0, "SensorNo=2", "Location, Data");
        Assert.Equal(new[] { "Location", "Data" }, Heads(cols));
        Assert.Equal("north,60 | south,70", Rows(cols));
    }

    [Fact]
    public void Sums_per_node_and_sensor_and_per_day()
    {
        var b = new LiveData(Con);
        // Groups by node and sensor within the window. North temperature sums 11 and 12 to 23 over
        // two readings, and every other group has one reading.
        var sum = b.GetDataSum("live", From, To, "");
        Assert.Equal(new[] { "1", "1", "2", "2", "3" }, Col(sum, "NodeNo"));
        Assert.Equal(new[] { "23", "60", "20", "70.456", "30" }, Col(sum, "SumData"));
        Assert.Equal(new[] { "2", "1", "1", "1", "1" }, Col(sum, "Count"));
        Assert.Equal(new[] { "温度", "湿度" }, Col(b.GetDataSum("live", From, To, "Location='north'"), "ShortName"));
        // No window applies, and rows are per day and node. n1's 10+11+12+13 give 46, while n2's
        // 20 and 21 fall on different days.
        var day = b.GetDaySumData("UniqueID<>'n3' and SensorNo=1");
        Assert.Equal(new[] { "2026-01-01", "2026-01-01", "2026-01-02" }, Col(day, "Day"));
        Assert.Equal(new[] { "46", "20", "21" }, Col(day, "SumData"));
        Assert.Equal(new[] { "4", "1", "1" }, Col(day, "Count"));
    }

    [Fact]
    public void Node_statistic_and_top_readings_in_the_window()
    {
        // GetNodeStatistic ignores these hourly rows. Its count 3, min 11, max 13 and avg 12 for
        // temperature come from n1's LiveData readings at 09:00, 10:00 and 12:00.
        Sql(@"insert into DataByHour (UniqueID,SensorNo,Channel,CollectionTime,Data,MaxData,MinData) values
            ('n1',1,1,'2026-01-01 09:00:00',3,9,2),('n1',1,1,'2026-01-01 10:00:00',5,9,1),('n1',1,1,'2026-01-01 11:00:00',9,99,0),('n1',2,1,'2026-01-01 10:00:00',5,50,1)");
        var b = new LiveData(Con);
        var st = b.GetNodeStatistic("n1", DateTime.Parse(From), new DateTime(2026, 1, 1, 12, 0, 0));
        Assert.Equal(new[] { "温度", "湿度" }, Col(st, "ShortName"));
        Assert.Equal(new[] { "3", "1" }, Col(st, "Count"));
        Assert.Equal(new[] { "11", "60" }, Col(st, "MinData"));
        Assert.Equal(new[] { "13", "60" }, Col(st, "MaxData"));
        Assert.Equal(new[] { "12", "60" }, Col(st, "AvgData"));
        // Returns the readings that hold the highest value in the window: 12 at 10:00 beats 11 at
        // 09:00.
        var top = b.GetTopData("n1", "live", 1, 1, DateTime.Parse(From), DateTime.Parse(To));
        Assert.Equal("2026-01-01 10:00:00 12", string.Join(" ", Col(top, "CollectionTime").Concat(Col(top, "Data"))));
        // For the hour grain the value is MaxData. The 09:00 and 10:00 rows tie at 9 and both come
        // back, while the 11:00 row with 99 lies after To.
        var hour = b.GetTopData("n1", "hour", 1, 1, DateTime.Parse(From), DateTime.Parse(To));
        Assert.Equal(new[] { "9", "9" }, Col(hour, "Data"));
        Assert.Equal(new[] { "2026-01-01 09:00:00", "2026-01-01 10:00:00" }, Col(hour, "CollectionTime"));
    }
}
