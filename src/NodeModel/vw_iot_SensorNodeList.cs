/*
 * One sensor node as read from its view: NodeNo, UniqueID, Location, AreaID and ProductID, with
 * SensorsName holding the names of its sensors in a single string.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// vw_iot_SensorNodeList:实体类（传感节点视图）
    /// </summary>
    public class vw_iot_SensorNodeList
    {
        public int ID { get; set; }
        public int? NodeNo { get; set; }
        public string UniqueID { get; set; }
        public string Location { get; set; }
        public int? AreaID { get; set; }
        public int? ProductID { get; set; }
        public string SensorsName { get; set; }
    }
}
