/*
 * One S30 host: an integer ID, the UniqueID string and a HostName.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_Host:实体类（S30主机）
    /// </summary>
    public class s30_Host
    {
        public int ID { get; set; }
        public string UniqueID { get; set; }
        public string HostName { get; set; }
    }
}
