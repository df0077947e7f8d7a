/*
 * One control panel as read from its view, with the same ID, UniqueID, NodeName and AreaID fields
 * that ControlNode has.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// vw_iot_ControlNodeList:实体类（控制面板视图）
    /// </summary>
    public class vw_iot_ControlNodeList
    {
        public int ID { get; set; }
        public string UniqueID { get; set; }
        public string NodeName { get; set; }
        public int? AreaID { get; set; }
    }
}
