/*
 * One option in a node-and-sensor choice: the node's NodeNo, UniqueID and Location, together with
 * a SensorNo, Channel and its ShortName.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// NodeSensorSelect:实体类（节点传感器选择项）
    /// </summary>
    public class NodeSensorSelect
    {
        public int? NodeNo { get; set; }
        public string UniqueID { get; set; }
        public int? SensorNo { get; set; }
        public int? Channel { get; set; }
        public string Location { get; set; }
        public string ShortName { get; set; }
    }
}
