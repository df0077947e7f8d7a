/*
 * One actuator of an S30 node, tied to the node by UniqueID, with its ActuatorNo and ActuatorName.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_NodeActuator:实体类（S30节点执行器）
    /// </summary>
    public class s30_NodeActuator
    {
        public int ID { get; set; }
        public string UniqueID { get; set; }
        public int? ActuatorNo { get; set; }
        public string ActuatorName { get; set; }
    }
}
