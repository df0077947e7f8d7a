/*
 * One sensor on an S30 host, tied to that host by HostID, with its SensorNo and SensorName.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_HostSensor:实体类（S30主机传感器；SensorName 为传感器名）
    /// </summary>
    public class s30_HostSensor
    {
        public int ID { get; set; }
        public int? HostID { get; set; }
        public int? SensorNo { get; set; }
        public string SensorName { get; set; }
    }
}
