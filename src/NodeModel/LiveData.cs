/*
 * Holds one raw reading as collected: its ID, the node's UniqueID, SensorNo and Channel, the
 * collection time and a nullable decimal value.
 */
using System;
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// LiveData:实体类（传感器原始数据）
    /// </summary>
    public class LiveData
    {
        public int ID { get; set; }
        public string UniqueID { get; set; }
        public int? SensorNo { get; set; }
        public int? Channel { get; set; }
        public DateTime? CollectionTime { get; set; }
        public decimal? Data { get; set; }
    }
}
