/*
 * Data access for the DataByTen table keyed by ID, using only inherited methods.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:DataByTen
    /// </summary>
    public class DataByTen : DataAccessBase<Angel.IOT3.NodeModel.DataByTen>
    {
        public DataByTen(string connectionString) : base(connectionString, "DataByTen", "ID")
        {
        }
    }
}
