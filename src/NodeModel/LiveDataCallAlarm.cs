/*
 * Records one alarm call for a node's sensor channel: ID, UniqueID, SensorNo, Channel, the
 * CallTime and the decimal reading stored with the call.
 */
using System;
namespace Angel.IOT3.NodeModel
{
    /// <summary>
    /// LiveDataCallAlarm:实体类（报警呼叫记录）
    /// </summary>
    public class LiveDataCallAlarm
    {
        public int ID { get; set; }
        public string UniqueID { get; set; }
        public int? SensorNo { get; set; }
        public int? Channel { get; set; }
        public DateTime? CallTime { get; set; }
        public decimal? Data { get; set; }
    }
}
