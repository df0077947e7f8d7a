/*
 * One S30 firmware entry: the FMTypeID of its type, its FirmwareName and a Version string.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// s30_Firmware:实体类（S30固件）
    /// </summary>
    public class s30_Firmware
    {
        public int ID { get; set; }
        public int? FMTypeID { get; set; }
        public string FirmwareName { get; set; }
        public string Version { get; set; }
    }
}
