/*
 * One sensor type: an integer ID, its SensorNo and the ShortName, EnName and Unit used to label
 * readings.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// Sensor:实体类（传感器）
    /// </summary>
    public class Sensor
    {
        public int ID { get; set; }
        public int? SensorNo { get; set; }
        public string ShortName { get; set; }
        public string EnName { get; set; }
        public string Unit { get; set; }
    }
}
