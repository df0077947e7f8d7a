/*
 * One GPRS node record: an integer GPRSID and a GPRSName string.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// GPRSNode:实体类（GPRS节点）
    /// </summary>
    public class GPRSNode
    {
        public int GPRSID { get; set; }
        public string GPRSName { get; set; }
    }
}
