/*
 * The status of one actuator on an S30 node: UniqueID and ActuatorNo pick the actuator, Status
 * holds an integer state and ActuatorName its name.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_NodeAStatus:实体类（S30节点执行器状态；ActuatorName 为执行器名称）
    /// </summary>
    public class s30_NodeAStatus
    {
        public int ID { get; set; }
        public string UniqueID { get; set; }
        public int? ActuatorNo { get; set; }
        public int? Status { get; set; }
        public string ActuatorName { get; set; }
    }
}
