/*
 * Data access for the DataByDay table keyed by ID, using only inherited methods.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:DataByDay
    /// </summary>
    public class DataByDay : DataAccessBase<Angel.IOT3.NodeModel.DataByDay>
    {
        public DataByDay(string connectionString) : base(connectionString, "DataByDay", "ID")
        {
        }
    }
}
