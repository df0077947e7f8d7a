// Does the web front end's part: makes a database from iot.sql and drives two business classes.
using Angel.IOT3.NodeBussiness;
using M = Angel.IOT3.NodeModel;

// Removes any database left by an earlier run, so the schema script below starts on an empty file;
// File.Delete does not throw when the file is missing.
File.Delete("iot.db");
string con = "Data Source=iot.db";
// The whole iot.sql script is sent as one command text, read from the output directory rather than
// the working directory.
Angel.IOT3.NodeDataAccess.DbHelperSQLite.ExecuteSql(con, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "iot.sql")));

var categories = new SensorCategories(con);
// The returned ID is kept so the delete further down can target exactly this row.
int soil = categories.Add(new M.SensorCategories { CategoryName = "soil" }, "CategoryName");
categories.Add(new M.SensorCategories { CategoryName = "air" }, "CategoryName");
var led = new LEDNode(con);
int ledId = led.Add(new M.LEDNode { LEDNumber = "L-01", LEDName = "greenhouse gate" });

foreach (var c in categories.GetModelList("", "ID", ""))
    Console.WriteLine($"category {c.ID}: {c.CategoryName}");
foreach (var l in led.GetModelList(""))
    Console.WriteLine($"LED {l.ID}: {l.LEDNumber} {l.LEDName}");
Console.WriteLine("page 2..2: " + string.Join(", ", categories.GetModelListByPage("", "ID", 2, 2, "").Select(c => c.CategoryName)));
Console.WriteLine("delete soil: " + categories.Delete("ID=" + soil));
Console.WriteLine("categories left: " + categories.GetRecordCount(""));
Console.WriteLine("LED L-01 exists: " + led.Exists("L-01", ledId));
