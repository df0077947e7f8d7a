/*
 * One actuator on an S30 host, tied to that host by HostID, with its ActuatorNo and ActuatorName.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_HostActuator:实体类（S30主机执行器）
    /// </summary>
    public class s30_HostActuator
    {
        public int ID { get; set; }
        public int? HostID { get; set; }
        public int? ActuatorNo { get; set; }
        public string ActuatorName { get; set; }
    }
}
