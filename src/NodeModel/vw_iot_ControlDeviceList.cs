/*
 * One control device as read from the device view: its ControlNodeID and ParentID, DeviceNo and
 * DeviceName, plus the panel's UniqueID, NodeName and AreaID on the same row.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// vw_iot_ControlDeviceList:实体类（控制设备视图）
    /// </summary>
    public class vw_iot_ControlDeviceList
    {
        public int ID { get; set; }
        public int? ControlNodeID { get; set; }
        public int? ParentID { get; set; }
        public string DeviceNo { get; set; }
        public string DeviceName { get; set; }
        public string UniqueID { get; set; }
        public string NodeName { get; set; }
        public int? AreaID { get; set; }
    }
}
