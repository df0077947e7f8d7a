/*
 * One S30 IO device: an integer ID with a DeviceName and a DeviceType, both kept as strings.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_IODevice:实体类（S30 IO设备）
    /// </summary>
    public class s30_IODevice
    {
        public int ID { get; set; }
        public string DeviceName { get; set; }
        public string DeviceType { get; set; }
    }
}
