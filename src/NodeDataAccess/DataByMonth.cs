/*
 * Data access for the DataByMonth table keyed by ID, using only inherited methods.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:DataByMonth
    /// </summary>
    public class DataByMonth : DataAccessBase<Angel.IOT3.NodeModel.DataByMonth>
    {
        public DataByMonth(string connectionString) : base(connectionString, "DataByMonth", "ID")
        {
        }
    }
}
