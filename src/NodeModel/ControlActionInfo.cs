/*
 * Entity for a control action: its ID, a nullable AreaID and its name.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// ControlActionInfo:实体类（控制动作）
    /// </summary>
    public class ControlActionInfo
    {
        public int ID { get; set; }
        public int? AreaID { get; set; }
        public string ActionName { get; set; }
    }
}
