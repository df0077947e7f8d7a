/*
 * Data access bound to the vw_iot_ControlNodeList view keyed by ID, with only inherited queries.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:vw_iot_ControlNodeList
    /// </summary>
    public class vw_iot_ControlNodeList : DataAccessBase<Angel.IOT3.NodeModel.vw_iot_ControlNodeList>
    {
        public vw_iot_ControlNodeList(string connectionString) : base(connectionString, "vw_iot_ControlNodeList", "ID")
        {
        }
    }
}
