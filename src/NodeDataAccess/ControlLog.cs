/*
 * Data access for the ControlLog table keyed by ID, using only inherited methods.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:ControlLog
    /// </summary>
    public class ControlLog : DataAccessBase<Angel.IOT3.NodeModel.ControlLog>
    {
        public ControlLog(string connectionString) : base(connectionString, "ControlLog", "ID")
        {
        }
    }
}
