/*
 * A correction for one sensor: its SensorNo and a nullable decimal ModifyValue, keyed by ID.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// SensorModifyData:实体类（传感器数据修正）
    /// </summary>
    public class SensorModifyData
    {
        public int ID { get; set; }
        public int? SensorNo { get; set; }
        public decimal? ModifyValue { get; set; }
    }
}
