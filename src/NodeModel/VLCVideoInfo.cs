/*
 * One video node record: an integer ID and its VideoName.
 */
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// VLCVideoInfo:实体类（视频节点）
    /// </summary>
    public class VLCVideoInfo
    {
        public int ID { get; set; }
        public string VideoName { get; set; }
    }
}
