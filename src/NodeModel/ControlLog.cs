/*
 * Entity for one control log entry: UniqueID and DeviceNo identifiers, content text and a nullable
 * LogTime.
 */
using System;
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// ControlLog:实体类（控制日志）
    /// </summary>
    public class ControlLog
    {
        public int ID { get; set; }
        public string UniqueID { get; set; }
        public string DeviceNo { get; set; }
        public string Content { get; set; }
        public DateTime? LogTime { get; set; }
    }
}
