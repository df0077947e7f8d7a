/*
 * Data access for the DataByHour table keyed by ID, using only inherited methods.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:DataByHour
    /// </summary>
    public class DataByHour : DataAccessBase<Angel.IOT3.NodeModel.DataByHour>
    {
        public DataByHour(string connectionString) : base(connectionString, "DataByHour", "ID")
        {
        }
    }
}
