/*
 * One control device of a store: a lower-case id, the storeid it belongs to and its devicename.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// shopstore_controldevice:实体类（门店控制设备）
    /// </summary>
    public class shopstore_controldevice
    {
        public int id { get; set; }
        public int? storeid { get; set; }
        public string devicename { get; set; }
    }
}
