/*
 * Entity for a control device holding ID, number and name, plus nullable ControlNodeID and
 * ParentID references.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// ControlDevice:实体类（控制设备）
    /// </summary>
    public class ControlDevice
    {
        public int ID { get; set; }
        public int? ControlNodeID { get; set; }
        public int? ParentID { get; set; }
        public string DeviceNo { get; set; }
        public string DeviceName { get; set; }
    }
}
