/*
 * Carries one hour's summary for a node's sensor channel: UniqueID, SensorNo and Channel, the
 * collection time, and the value with its maximum and minimum, each nullable.
 */
using System;
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// DataByHour:实体类（按小时汇总的数据）
    /// </summary>
    public class DataByHour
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
