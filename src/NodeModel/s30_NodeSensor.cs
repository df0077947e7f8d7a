/*
 * One sensor of an S30 node, tied to the node by UniqueID, with its SensorNo and the sensor type's
 * SensorName.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_NodeSensor:实体类（S30节点传感器；SensorName 为传感器类型名称）
    /// </summary>
    public class s30_NodeSensor
    {
        public int ID { get; set; }
        public string UniqueID { get; set; }
        public int? SensorNo { get; set; }
        public string SensorName { get; set; }
    }
}
