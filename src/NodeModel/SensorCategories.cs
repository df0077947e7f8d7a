/*
 * One sensor category: an integer ID and a CategoryName string.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// SensorCategories:实体类（传感器分类）
    /// </summary>
    public class SensorCategories
    {
        public int ID { get; set; }
        public string CategoryName { get; set; }
    }
}
