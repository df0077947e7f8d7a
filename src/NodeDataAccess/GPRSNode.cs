/*
 * Binds the shared data access base to the GPRSNode table and its GPRSID key column.
 */
namespace Angel.IOT3.NodeDataAccess
{
    /// <summary>
    /// 数据访问类:GPRSNode
    /// </summary>
    public class GPRSNode : DataAccessBase<Angel.IOT3.NodeModel.GPRSNode>
    {
        public GPRSNode(string connectionString) : base(connectionString, "GPRSNode", "GPRSID")
        {
        }
    }
}
