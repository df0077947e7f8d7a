/*
 * One control panel record: an integer ID, its UniqueID text, a node name and an AreaID that may
 * be null.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// ControlNode:实体类（控制面板）
    /// </summary>
    public class ControlNode
    {
        public int ID { get; set; }
        public string UniqueID { get; set; }
        public string NodeName { get; set; }
        public int? AreaID { get; set; }
    }
}
