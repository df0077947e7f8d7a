/*
 * Links a product to one sensor channel: a ProductID with a SensorNo and Channel, plus that
 * sensor's ShortName and EnName.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// ProductSensor:实体类（产品传感器）
    /// </summary>
    public class ProductSensor
    {
        public int ID { get; set; }
        public int? ProductID { get; set; }
        public int? SensorNo { get; set; }
        public int? Channel { get; set; }
        public string ShortName { get; set; }
        public string EnName { get; set; }
    }
}
