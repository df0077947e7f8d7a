/*
 * Holds the newest reading of one node's sensor channel: a LatestDataID, the UniqueID, SensorNo,
 * Channel, collection time and a decimal value.
 */
using System;
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// LatestData:实体类（传感器最新数据）
    /// </summary>
    public class LatestData
    {
        public int LatestDataID { get; set; }
        public DateTime? CollectionTime { get; set; }
        public string UniqueID { get; set; }
        public int? Channel { get; set; }
        public int? SensorNo { get; set; }
        public decimal? Data { get; set; }
    }
}
