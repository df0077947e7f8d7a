using Angel.IOT3.NodeDataAccess;

namespace Angel.IOT3.NodeBussiness.Tests;

/// <summary>
/// Each test gets a fresh SQLite file made from iot.sql; rows no business class writes go in by SQL.
/// </summary>
public abstract class DbTest : IDisposable
{
    readonly List<string> files = new();
    protected readonly string Con;

    protected DbTest()
    {
        Con = NewDb();
    }

    /// <summary>Another fresh database, for the caches that two databases must not share.</summary>
    protected string NewDb()
    {
        string file = Path.Combine(Path.GetTempPath(), "iot-" + Guid.NewGuid().ToString("N") + ".db");
        files.Add(file);
        string con = "Data Source=" + file + ";Pooling=False";
        DbHelperSQLite.ExecuteSql(con, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "iot.sql")));
        return con;
    }

    protected void Sql(string sql) => DbHelperSQLite.ExecuteSql(Con, sql);

    public void Dispose() => files.ForEach(File.Delete);
}
