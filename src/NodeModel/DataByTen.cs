/*
 * Carries one ten-minute summary for a node's sensor channel: UniqueID, SensorNo and Channel, the
 * collection time, and the value with its maximum and minimum, each nullable.
 */
using System;
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// DataByTen:实体类（按十分钟汇总的数据）
    /// </summary>
    public class DataByTen
    {
        public int ID { get; set; }
        public string UniqueID { get; set; }
        public int? SensorNo { get; set; }
        public int? Channel { get; set; }
        public DateTime? CollectionTime { get; set; }
        public decimal? Data { get; set; }
        public decimal? MaxData { get; set; }
        public decimal? MinData { get; set; }
    }
}
