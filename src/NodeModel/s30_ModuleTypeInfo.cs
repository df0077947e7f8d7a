/*
 * One sensor belonging to an S30 module type, tied to that type by ModuleTypeID, with its SensorNo
 * and SensorName.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_ModuleTypeInfo:实体类（S30模块类型的传感器；SensorName 为传感器名）
    /// </summary>
    public class s30_ModuleTypeInfo
    {
        public int ID { get; set; }
        public int? ModuleTypeID { get; set; }
        public int? SensorNo { get; set; }
        public string SensorName { get; set; }
    }
}
