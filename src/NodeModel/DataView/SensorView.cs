/*
 * Pairs one sensor node, given by NodeNo, UniqueID and Location, with one of its channels, given
 * by SensorNo and Channel, plus that sensor's ShortName, EnName and Unit.
 */
namespace Angel.IOT3.NodeModel.DataView
{
    /// <summary>
    /// SensorView:实体类（节点上的传感器：节点与传感器）
    /// </summary>
    public class SensorView
    {
        public int? NodeNo { get; set; }
        public string UniqueID { get; set; }
        public string Location { get; set; }
        public int? SensorNo { get; set; }
        public int? Channel { get; set; }
        public string ShortName { get; set; }
        public string EnName { get; set; }
        public string Unit { get; set; }
    }
}
