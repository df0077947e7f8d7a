/*
 * Alarm settings for one node's sensor channel, matched by UniqueID, SensorNo and Channel: the
 * MinValue and MaxValue limits, an IsVoice integer and the sensor's ShortName.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// iot_NodeSensorAlarm:实体类（节点传感器报警设置）
    /// </summary>
    public class iot_NodeSensorAlarm
    {
        public int ID { get; set; }
        public string UniqueID { get; set; }
        public int? SensorNo { get; set; }
        public int? Channel { get; set; }
        public decimal? MinValue { get; set; }
        public decimal? MaxValue { get; set; }
        public int? IsVoice { get; set; }
        public string ShortName { get; set; }
    }
}
