using Angel.IOT3.NodeDataAccess;

namespace Angel.IOT3.NodeBussiness.Tests;

/// <summary>
/// Each test gets a fresh SQLite file made from iot.sql; rows no business class writes go in by SQL.
/// </summary>
public abstract class DbTest : IDisposable
{
    readonly string file = Path.Combine(Path.GetTempPath(), "iot-" + Guid.NewGuid().ToString("N") + ".db");
    protected readonly string Con;

    protected DbTest()
    {
        Con = "Data Source=" + file + ";Pooling=False";
        Sql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "iot.sql")));
    }

    protected void Sql(string sql) => DbHelperSQLite.ExecuteSql(Con, sql);

    public void Dispose() => File.Delete(file);
}
