/*
 * One S30 firmware type: an integer ID, its TypeName and a free-text Remark.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_FMType:实体类（S30固件类型）
    /// </summary>
    public class s30_FMType
    {
        public int ID { get; set; }
        public string TypeName { get; set; }
        public string Remark { get; set; }
    }
}
