/*
 * Describes one sensor channel apart from any node: SensorNo and Channel with the sensor's
 * ShortName, EnName and Unit.
 */
namespace Angel.IOT3.NodeModel.DataView
{
    /// <summary>
    /// SView:实体类（节点上的传感器，不分节点）
    /// </summary>
    public class SView
    {
        public int? SensorNo { get; set; }
        public int? Channel { get; set; }
        public string ShortName { get; set; }
        public string EnName { get; set; }
        public string Unit { get; set; }
    }
}
