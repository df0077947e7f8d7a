/*
 * One LED node record holding an integer ID, an LEDNumber string and an LEDName.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// LEDNode:实体类（LED节点）
    /// </summary>
    public class LEDNode
    {
        public int ID { get; set; }
        public string LEDNumber { get; set; }
        public string LEDName { get; set; }
    }
}
