/*
 * Data access bound to the vw_ProductSensor view keyed by ID, adding nothing to the inherited
 * queries.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:vw_ProductSensor
    /// </summary>
    public class vw_ProductSensor : DataAccessBase<Angel.IOT3.NodeModel.vw_ProductSensor>
    {
        public vw_ProductSensor(string connectionString) : base(connectionString, "vw_ProductSensor", "ID")
        {
        }
    }
}
