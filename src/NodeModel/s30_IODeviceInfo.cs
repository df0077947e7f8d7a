/*
 * An info record for an S30 IO device, tied to it by IODeviceID and carrying that device's
 * DeviceName and DeviceType.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_IODeviceInfo:实体类（S30 IO设备信息；DeviceName、DeviceType 为所属IO设备的列）
    /// </summary>
    public class s30_IODeviceInfo
    {
        public int ID { get; set; }
        public int? IODeviceID { get; set; }
        public string DeviceName { get; set; }
        public string DeviceType { get; set; }
    }
}
